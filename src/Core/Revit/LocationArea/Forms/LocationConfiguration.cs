using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.LocationArea.Forms
{
    internal sealed partial class LocationConfiguration : ValidatableForm, IConfigurable<LocationConfigurationData>, IDialogSettings
    {
        public LocationConfiguration()
        {
            InitializeComponent();
        }

        public LocationConfigurationData Settings
        {
            get
            {
                return new LocationConfigurationData
                {
                    PercentageFill = (double)PercentageFillSpinEdit.Value,
                    ChangeLocationStatus = ChangeLocationStatusCheckEdit.Checked,
                    ChangeLocationStatusValue = ChangeLocationStatusLookUpEdit.EditValue as string,
                    LocationStatuses = ((IEnumerable<StatusDefinition>)LocationStatusGridControl.DataSource ?? Enumerable.Empty<StatusDefinition>()).ToArray(),
                    SheetsNamingParameters = SheetsNamingParametersDynamicNameTextEdit.Text,
                    SheetsNumberingParametersEnabled = SheetsNumberingParametersCheckEdit.Checked,
                    SheetsNumberingParameters = SheetsNumberingParametersDynamicNameTextEdit.Text,
                    SheetsNumberingStartEnabled = SheetsNumberingStartCheckEdit.Checked,
                    SheetsNumberingStart = SheetsNumberingStartTextEdit.Text,
                    SheetsNumberingDuplicate = SheetsNumberingDuplicateLookUpEdit.EditValue as string,
                    AutoAssignScopeBoxes = AutoAssignScopeBoxesCheckEdit.Checked,
                    RotateBasedOnScopeBox = RotateBasedOnScopeBoxCheckEdit.Checked,
                    ElevationViewportType = ElevationViewsComboBox.Text,
                    SectionViewportType = SectionViewsComboBox.Text,
                    ViewportTypeOrientation = ViewportTypeOrientationLookUpEdit.EditValue as string,
                    View3DViewportType = View3DComboBoxEdit.Text,
                    PlanViewportType = PlanViewsComboBoxEdit.Text,
                    ViewsTemplate = ViewsTemplateLookUpEdit.EditValue as string,
                    ViewsTitleBlockViewWindowsScaleOrtho = ViewsTitleBlockViewWindowsScaleOrthoCheckEdit.Checked,
                    ViewsTitleBlockViewWindowsScalePlan = ViewsTitleBlockViewWindowsScalePlanCheckEdit.Checked,
                    ViewsCropRegionHeight = (double)ViewsCropRegionHeightSpinEdit.Value,
                    ViewsCropRegionWidth = (double)ViewsCropRegionWidthSpinEdit.Value,
                    ViewsNamingDuplicate = ViewsNamingDuplicateLookUpEdit.EditValue as string,
                    ViewsNamingParameters = ViewsNamingParametersDynamicNameTextEdit.Text,
                    SchedulesApplyParameter = SchedulesApplyParameterComboBoxEdit.Text,
                    SchedulesFilterBy = SchedulesFilterByComboBoxEdit.Text,
                    SchedulesFilterCondition = SchedulesFilterConditionLookUpEdit.EditValue as string,
                    SchedulesNamingDuplicate = SchedulesNamingDuplicateLookUpEdit.EditValue as string,
                    SchedulesNamingParameters = SchedulesNamingParametersDynamicNameTextEdit.Text
                };
            }
            set
            {
                PercentageFillSpinEdit.Value = (decimal)value.PercentageFill;
                ChangeLocationStatusCheckEdit.Checked = value.ChangeLocationStatus;
                ChangeLocationStatusLookUpEdit.EditValue = value.ChangeLocationStatusValue;
                LocationStatusGridControl.DataSource = new BindingList<StatusDefinition>(value.LocationStatuses.ToList());
                SheetsNamingParametersDynamicNameTextEdit.Text = value.SheetsNamingParameters;
                SheetsNumberingParametersCheckEdit.Checked = value.SheetsNumberingParametersEnabled;
                SheetsNumberingParametersDynamicNameTextEdit.Text = value.SheetsNumberingParameters;
                SheetsNumberingStartCheckEdit.Checked = value.SheetsNumberingStartEnabled;
                SheetsNumberingStartTextEdit.Text = value.SheetsNumberingStart;
                SheetsNumberingDuplicateLookUpEdit.EditValue = value.SheetsNumberingDuplicate;
                AutoAssignScopeBoxesCheckEdit.Checked = value.AutoAssignScopeBoxes;
                RotateBasedOnScopeBoxCheckEdit.Checked = value.RotateBasedOnScopeBox;
                ElevationViewsComboBox.Text = value.ElevationViewportType;
                SectionViewsComboBox.Text = value.SectionViewportType;
                ViewportTypeOrientationLookUpEdit.EditValue = value.ViewportTypeOrientation;
                View3DComboBoxEdit.Text = value.View3DViewportType;
                PlanViewsComboBoxEdit.Text = value.PlanViewportType;
                ViewsTemplateLookUpEdit.EditValue = value.ViewsTemplate;
                ViewsTitleBlockViewWindowsScaleOrthoCheckEdit.Checked = value.ViewsTitleBlockViewWindowsScaleOrtho;
                ViewsTitleBlockViewWindowsScalePlanCheckEdit.Checked = value.ViewsTitleBlockViewWindowsScalePlan;
                ViewsCropRegionHeightSpinEdit.Value = (decimal)value.ViewsCropRegionHeight;
                ViewsCropRegionWidthSpinEdit.Value = (decimal)value.ViewsCropRegionWidth;
                ViewsNamingDuplicateLookUpEdit.EditValue = value.ViewsNamingDuplicate;
                ViewsNamingParametersDynamicNameTextEdit.Text = value.ViewsNamingParameters;
                SchedulesApplyParameterComboBoxEdit.Text = value.SchedulesApplyParameter;
                SchedulesFilterByComboBoxEdit.Text = value.SchedulesFilterBy;
                SchedulesFilterConditionLookUpEdit.EditValue = value.SchedulesFilterCondition;
                SchedulesNamingDuplicateLookUpEdit.EditValue = value.SchedulesNamingDuplicate;
                SchedulesNamingParametersDynamicNameTextEdit.Text = value.SchedulesNamingParameters;
            }
        }
    }
}

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using System.ComponentModel;
using System.Windows.Forms;

namespace alleBex.Core.Revit.LocationArea.Forms
{
    internal sealed partial class LocationConfiguration : ValidatableForm, IConfigurable<LocationConfigurationData>, IDialogSettings
    {
        private void InitializeComponent()
        {
            var componentResourceManager = new ComponentResourceManager ( typeof ( LocationConfiguration ) ) ;

            this.ConfigurationFormAction = new PanelControl() ;
            this.LocationConfigurationTabControl = new DevExpress.XtraTab.XtraTabControl() ;
            this.LocationSettingsTabPage = new DevExpress.XtraTab.XtraTabPage() ;
            this.PercentageFillSpinEdit = new SpinEdit() ;
            this.PercentageFillLabel = new LabelControl() ;
            this.ChangeLocationStatusGroupControl = new GroupControl() ;
            this.ChangeLocationStatusCheckEdit = new DevExpress.XtraEditors.CheckEdit() ;
            this.ChangeLocationStatusLookUpEdit = new DevExpress.XtraEditors.LookUpEdit() ;
            this.LocationStatusGroupControl = new GroupControl() ;
            this.LocationStatusGridControl = new DevExpress.XtraGrid.GridControl() ;
            this.LocationStatusGridView = new DevExpress.XtraGrid.Views.Grid.GridView() ;
            this.StatusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn() ;
            this.ColorGridColumn = new DevExpress.XtraGrid.Columns.GridColumn() ;
            this.LocationStatusColorRepositoryItemColorEdit = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit() ;

            this.SheetSettingsTabPage = new DevExpress.XtraTab.XtraTabPage() ;
            this.SheetsGroupControl = new GroupControl() ;
            this.SheetsNamingGroupControl = new GroupControl() ;
            this.SheetsNamingParametersLabelControl = new LabelControl() ;
            this.SheetsNamingParametersDynamicNameTextEdit = new ExportItem() ;
            this.SheetsNumberingGroupControl = new GroupControl() ;
            this.SheetsNumberingParametersGroupControl = new GroupControl() ;
            this.SheetsNumberingParametersCheckEdit = new DevExpress.XtraEditors.CheckEdit() ;
            this.SheetsNumberingParametersDynamicNameTextEdit = new ExportItem() ;
            this.SheetsNumberingStartGroupControl = new GroupControl() ;
            this.SheetsNumberingStartTextEdit = new DevExpress.XtraEditors.TextEdit() ;
            this.SheetsNumberingStartCheckEdit = new DevExpress.XtraEditors.CheckEdit() ;
            this.SheetsNumberingDuplicateLabelControl = new LabelControl() ;
            this.SheetsNumberingDuplicateLookUpEdit = new DevExpress.XtraEditors.LookUpEdit() ;

            this.ViewsGroupControl = new GroupControl() ;
            this.ScopeBoxesGroupControl = new GroupControl() ;
            this.AutoAssignScopeBoxesCheckEdit = new DevExpress.XtraEditors.CheckEdit() ;
            this.RotateBasedOnScopeBoxCheckEdit = new DevExpress.XtraEditors.CheckEdit() ;
            this.ViewportTypesGroupControl = new GroupControl() ;
            this.ElevationViewsComboBox = new DevExpress.XtraEditors.ComboBoxEdit() ;
            this.ElevationViewsLabel = new LabelControl() ;
            this.SectionViewsComboBox = new DevExpress.XtraEditors.ComboBoxEdit() ;
            this.SectionViewsLabel = new LabelControl() ;
            this.ViewportTypeOrientationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit() ;
            this.ViewportTypeOrientationLabelControl = new LabelControl() ;
            this.View3DComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit() ;
            this.PlanViewsComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit() ;
            this.View3DViewsLabelControl = new LabelControl() ;
            this.PlanViewsLabelControl = new LabelControl() ;
            this.ViewsTemplateGroupControl = new GroupControl() ;
            this.ViewsTemplateLookUpEdit = new DevExpress.XtraEditors.LookUpEdit() ;
            this.ViewsCreationGroupControl = new GroupControl() ;
            this.ViewsViewportScalingGroupControl = new GroupControl() ;
            this.ViewsTitleBlockViewWindowsScaleOrthoCheckEdit = new DevExpress.XtraEditors.CheckEdit() ;
            this.ViewsTitleBlockViewWindowsScalePlanCheckEdit = new DevExpress.XtraEditors.CheckEdit() ;
            this.ViewsCropRegionGroupControl = new GroupControl() ;
            this.ViewsCropRegionHeightSpinEdit = new SpinEdit() ;
            this.ViewsCropRegionHeightLabelControl = new LabelControl() ;
            this.ViewsCropRegionWidthSpinEdit = new SpinEdit() ;
            this.ViewsCropRegionWidthLabelControl = new LabelControl() ;
            this.ViewsNamingGroupControl = new GroupControl() ;
            this.ViewsNamingDuplicateLabelControl = new LabelControl() ;
            this.ViewsNamingParametersLabelControl = new LabelControl() ;
            this.ViewsNamingDuplicateLookUpEdit = new DevExpress.XtraEditors.LookUpEdit() ;
            this.ViewsNamingParametersDynamicNameTextEdit = new ExportItem() ;

            this.ScheduleSettingsTabPage = new DevExpress.XtraTab.XtraTabPage() ;
            this.SchedulesGroupControl = new GroupControl() ;
            this.SchedulesFilteringGroupControl = new GroupControl() ;
            this.SchedulesApplyParameterComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit() ;
            this.SchedulesApplyParameterLabelControl = new LabelControl() ;
            this.SchedulesFilterByComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit() ;
            this.SchedulesFilterConditionLabelControl = new LabelControl() ;
            this.SchedulesFilterByLabelControl = new LabelControl() ;
            this.SchedulesFilterConditionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit() ;
            this.SchedulesNamingGroupControl = new GroupControl() ;
            this.SchedulesNamingDuplicateLabelControl = new LabelControl() ;
            this.SchedulesNamingParametersLabelControl = new LabelControl() ;
            this.SchedulesNamingDuplicateLookUpEdit = new DevExpress.XtraEditors.LookUpEdit() ;
            this.SchedulesNamingParametersDynamicNameTextEdit = new ExportItem() ;

            ( ( ISupportInitialize ) this.LocationConfigurationTabControl ).BeginInit() ;
            this.LocationConfigurationTabControl.SuspendLayout() ;
            this.LocationSettingsTabPage.SuspendLayout() ;
            ( this.PercentageFillSpinEdit.Properties ).BeginInit() ;
            ( ( ISupportInitialize ) this.ChangeLocationStatusGroupControl ).BeginInit() ;
            this.ChangeLocationStatusGroupControl.SuspendLayout() ;
            ( this.ChangeLocationStatusCheckEdit.Properties ).BeginInit() ;
            ( this.ChangeLocationStatusLookUpEdit.Properties ).BeginInit() ;
            ( ( ISupportInitialize ) this.LocationStatusGroupControl ).BeginInit() ;
            this.LocationStatusGroupControl.SuspendLayout() ;
            ( ( ISupportInitialize ) this.LocationStatusGridControl ).BeginInit() ;
            ( ( ISupportInitialize ) this.LocationStatusGridView ).BeginInit() ;
            ( this.LocationStatusColorRepositoryItemColorEdit ).BeginInit() ;
            this.SheetSettingsTabPage.SuspendLayout() ;
            ( ( ISupportInitialize ) this.SheetsGroupControl ).BeginInit() ;
            this.SheetsGroupControl.SuspendLayout() ;
            ( ( ISupportInitialize ) this.SheetsNamingGroupControl ).BeginInit() ;
            this.SheetsNamingGroupControl.SuspendLayout() ;
            ( this.SheetsNamingParametersDynamicNameTextEdit.Items ).BeginInit() ;
            ( ( ISupportInitialize ) this.SheetsNumberingGroupControl ).BeginInit() ;
            this.SheetsNumberingGroupControl.SuspendLayout() ;
            ( ( ISupportInitialize ) this.SheetsNumberingParametersGroupControl ).BeginInit() ;
            this.SheetsNumberingParametersGroupControl.SuspendLayout() ;
            ( this.SheetsNumberingParametersCheckEdit.Properties ).BeginInit() ;
            ( this.SheetsNumberingParametersDynamicNameTextEdit.Items ).BeginInit() ;
            ( ( ISupportInitialize ) this.SheetsNumberingStartGroupControl ).BeginInit() ;
            this.SheetsNumberingStartGroupControl.SuspendLayout() ;
            ( this.SheetsNumberingStartTextEdit.Properties ).BeginInit() ;
            ( this.SheetsNumberingStartCheckEdit.Properties ).BeginInit() ;
            ( this.SheetsNumberingDuplicateLookUpEdit.Properties ).BeginInit() ;
            ( ( ISupportInitialize ) this.ViewsGroupControl ).BeginInit() ;
            this.ViewsGroupControl.SuspendLayout() ;
            ( ( ISupportInitialize ) this.ScopeBoxesGroupControl ).BeginInit() ;
            this.ScopeBoxesGroupControl.SuspendLayout() ;
            ( this.AutoAssignScopeBoxesCheckEdit.Properties ).BeginInit() ;
            ( this.RotateBasedOnScopeBoxCheckEdit.Properties ).BeginInit() ;
            ( ( ISupportInitialize ) this.ViewportTypesGroupControl ).BeginInit() ;
            this.ViewportTypesGroupControl.SuspendLayout() ;
            ( this.ElevationViewsComboBox.Properties ).BeginInit() ;
            ( this.SectionViewsComboBox.Properties ).BeginInit() ;
            ( this.ViewportTypeOrientationLookUpEdit.Properties ).BeginInit() ;
            ( this.View3DComboBoxEdit.Properties ).BeginInit() ;
            ( this.PlanViewsComboBoxEdit.Properties ).BeginInit() ;
            ( ( ISupportInitialize ) this.ViewsTemplateGroupControl ).BeginInit() ;
            this.ViewsTemplateGroupControl.SuspendLayout() ;
            ( this.ViewsTemplateLookUpEdit.Properties ).BeginInit() ;
            ( ( ISupportInitialize ) this.ViewsCreationGroupControl ).BeginInit() ;
            this.ViewsCreationGroupControl.SuspendLayout() ;
            ( ( ISupportInitialize ) this.ViewsViewportScalingGroupControl ).BeginInit() ;
            this.ViewsViewportScalingGroupControl.SuspendLayout() ;
            ( this.ViewsTitleBlockViewWindowsScaleOrthoCheckEdit.Properties ).BeginInit() ;
            ( this.ViewsTitleBlockViewWindowsScalePlanCheckEdit.Properties ).BeginInit() ;
            ( ( ISupportInitialize ) this.ViewsCropRegionGroupControl ).BeginInit() ;
            this.ViewsCropRegionGroupControl.SuspendLayout() ;
            ( this.ViewsCropRegionHeightSpinEdit.Properties ).BeginInit() ;
            ( this.ViewsCropRegionWidthSpinEdit.Properties ).BeginInit() ;
            ( ( ISupportInitialize ) this.ViewsNamingGroupControl ).BeginInit() ;
            this.ViewsNamingGroupControl.SuspendLayout() ;
            ( this.ViewsNamingDuplicateLookUpEdit.Properties ).BeginInit() ;
            ( this.ViewsNamingParametersDynamicNameTextEdit.Items ).BeginInit() ;
            this.ScheduleSettingsTabPage.SuspendLayout() ;
            ( ( ISupportInitialize ) this.SchedulesGroupControl ).BeginInit() ;
            this.SchedulesGroupControl.SuspendLayout() ;
            ( ( ISupportInitialize ) this.SchedulesFilteringGroupControl ).BeginInit() ;
            this.SchedulesFilteringGroupControl.SuspendLayout() ;
            ( this.SchedulesApplyParameterComboBoxEdit.Properties ).BeginInit() ;
            ( this.SchedulesFilterByComboBoxEdit.Properties ).BeginInit() ;
            ( this.SchedulesFilterConditionLookUpEdit.Properties ).BeginInit() ;
            ( ( ISupportInitialize ) this.SchedulesNamingGroupControl ).BeginInit() ;
            this.SchedulesNamingGroupControl.SuspendLayout() ;
            ( this.SchedulesNamingDuplicateLookUpEdit.Properties ).BeginInit() ;
            ( this.SchedulesNamingParametersDynamicNameTextEdit.Items ).BeginInit() ;
            this.SuspendLayout() ;
            // 
            // ConfigurationFormAction
            // 
            componentResourceManager.ApplyResources ( this.ConfigurationFormAction , "ConfigurationFormAction" ) ;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction" ;
            // 
            // LocationConfigurationTabControl
            // 
            componentResourceManager.ApplyResources ( this.LocationConfigurationTabControl , "LocationConfigurationTabControl" ) ;
            this.LocationConfigurationTabControl.Name = "LocationConfigurationTabControl" ;
            this.LocationConfigurationTabControl.SelectedTabPage = this.LocationSettingsTabPage ;
            this.LocationConfigurationTabControl.TabPages.AddRange ( new DevExpress.XtraTab.XtraTabPage[]
                {
                    this.LocationSettingsTabPage ,
                    this.SheetSettingsTabPage ,
                    this.ScheduleSettingsTabPage
                } ) ;
            // 
            // LocationSettingsTabPage
            // 
            this.LocationSettingsTabPage.Controls.Add(this.PercentageFillSpinEdit);
            this.LocationSettingsTabPage.Controls.Add(this.PercentageFillLabel);
            this.LocationSettingsTabPage.Controls.Add(this.ChangeLocationStatusGroupControl);
            this.LocationSettingsTabPage.Controls.Add(this.LocationStatusGroupControl);
            this.LocationSettingsTabPage.Name = "LocationSettingsTabPage" ;
            componentResourceManager.ApplyResources ( this.LocationSettingsTabPage , "LocationSettingsTabPage" ) ;
            // 
            // PercentageFillSpinEdit
            // 
            componentResourceManager.ApplyResources ( this.PercentageFillSpinEdit , "PercentageFillSpinEdit" ) ;
            this.PercentageFillSpinEdit.Name = "PercentageFillSpinEdit" ;
            this.PercentageFillSpinEdit.Properties.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ButtonPredefines ) componentResourceManager.GetObject ( "PercentageFillSpinEdit.Properties.Buttons" ) ) } ) ;
            this.PercentageFillSpinEdit.Properties.Increment = new decimal ( new int[] { 5 , 0 , 0 , 0 } ) ;
            this.PercentageFillSpinEdit.Properties.MaxValue = 100 ;
            this.PercentageFillSpinEdit.Properties.MinValue = 10 ;
            this.PercentageFillSpinEdit.Properties.UseMaskAsDisplayFormat = ( bool ) componentResourceManager.GetObject ( "PercentageFillSpinEdit.Properties.UseMaskAsDisplayFormat" ) ;
            // 
            // PercentageFillLabel
            // 
            componentResourceManager.ApplyResources ( this.PercentageFillLabel , "PercentageFillLabel" ) ;
            this.PercentageFillLabel.Name = "PercentageFillLabel" ;
            // 
            // ChangeLocationStatusGroupControl
            // 
            componentResourceManager.ApplyResources ( this.ChangeLocationStatusGroupControl , "ChangeLocationStatusGroupControl" ) ;
            this.ChangeLocationStatusGroupControl.Controls.Add ( this.ChangeLocationStatusCheckEdit ) ;
            this.ChangeLocationStatusGroupControl.Controls.Add ( this.ChangeLocationStatusLookUpEdit ) ;
            this.ChangeLocationStatusGroupControl.Name = "ChangeLocationStatusGroupControl" ;
            // 
            // ChangeLocationStatusCheckEdit
            // 
            componentResourceManager.ApplyResources ( this.ChangeLocationStatusCheckEdit , "ChangeLocationStatusCheckEdit" ) ;
            this.ChangeLocationStatusCheckEdit.Name = "ChangeLocationStatusCheckEdit" ;
            this.ChangeLocationStatusCheckEdit.Properties.AutoWidth = true ;
            this.ChangeLocationStatusCheckEdit.Properties.Caption = componentResourceManager.GetString ( "ChangeLocationStatusCheckEdit.Properties.Caption" ) ;
            // 
            // ChangeLocationStatusLookUpEdit
            // 
            componentResourceManager.ApplyResources ( this.ChangeLocationStatusLookUpEdit , "ChangeLocationStatusLookUpEdit" ) ;
            this.ChangeLocationStatusLookUpEdit.Name = "ChangeLocationStatusLookUpEdit" ;
            this.ChangeLocationStatusLookUpEdit.Properties.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ButtonPredefines ) componentResourceManager.GetObject ( "ChangeLocationStatusLookUpEdit.Properties.Buttons" ) ) } ) ;
            this.ChangeLocationStatusLookUpEdit.Properties.NullText = componentResourceManager.GetString ( "ChangeLocationStatusLookUpEdit.Properties.NullText" ) ;
            this.ChangeLocationStatusLookUpEdit.Properties.ShowHeader = false ;
            // 
            // LocationStatusGroupControl
            // 
            componentResourceManager.ApplyResources ( this.LocationStatusGroupControl , "LocationStatusGroupControl" ) ;
            this.LocationStatusGroupControl.Controls.Add ( this.LocationStatusGridControl ) ;
            this.LocationStatusGroupControl.Name = "LocationStatusGroupControl" ;
            // 
            // LocationStatusGridControl
            // 
            componentResourceManager.ApplyResources ( this.LocationStatusGridControl , "LocationStatusGridControl" ) ;
            this.LocationStatusGridControl.MainView = this.LocationStatusGridView ;
            this.LocationStatusGridControl.Name = "LocationStatusGridControl" ;
            this.LocationStatusGridControl.RepositoryItems.AddRange ( new DevExpress.XtraEditors.Repository.RepositoryItem[]
                {
                    this.LocationStatusColorRepositoryItemColorEdit
                } ) ;
            this.LocationStatusGridControl.ViewCollection.AddRange ( new DevExpress.XtraGrid.Views.Base.BaseView[]
                {
                    this.LocationStatusGridView
                } ) ;
            // 
            // LocationStatusGridView
            // 
            this.LocationStatusGridView.Columns.AddRange ( new DevExpress.XtraGrid.Columns.GridColumn[]
                {
                    this.StatusGridColumn ,
                    this.ColorGridColumn
                } ) ;
            this.LocationStatusGridView.GridControl = this.LocationStatusGridControl ;
            this.LocationStatusGridView.Name = "LocationStatusGridView" ;
            // 
            // StatusGridColumn
            // 
            componentResourceManager.ApplyResources ( this.StatusGridColumn , "StatusGridColumn" ) ;
            this.StatusGridColumn.Name = "StatusGridColumn" ;
            // 
            // ColorGridColumn
            // 
            componentResourceManager.ApplyResources ( this.ColorGridColumn , "ColorGridColumn" ) ;
            this.ColorGridColumn.ColumnEdit = this.LocationStatusColorRepositoryItemColorEdit ;
            this.ColorGridColumn.Name = "ColorGridColumn" ;
            // 
            // LocationStatusColorRepositoryItemColorEdit
            // 
            componentResourceManager.ApplyResources ( this.LocationStatusColorRepositoryItemColorEdit , "LocationStatusColorRepositoryItemColorEdit" ) ;
            this.LocationStatusColorRepositoryItemColorEdit.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ButtonPredefines ) componentResourceManager.GetObject ( "LocationStatusColorRepositoryItemColorEdit.Buttons" ) ) } ) ;
            this.LocationStatusColorRepositoryItemColorEdit.Name = "LocationStatusColorRepositoryItemColorEdit" ;
            // 
            // SheetSettingsTabPage
            // 
            this.SheetSettingsTabPage.Controls.Add(this.SheetsGroupControl);
            this.SheetSettingsTabPage.Controls.Add(this.ViewsGroupControl);
            this.SheetSettingsTabPage.Name = "SheetSettingsTabPage" ;
            componentResourceManager.ApplyResources ( this.SheetSettingsTabPage , "SheetSettingsTabPage" ) ;
            // 
            // SheetsGroupControl
            // 
            componentResourceManager.ApplyResources ( this.SheetsGroupControl , "SheetsGroupControl" ) ;
            this.SheetsGroupControl.Controls.Add ( this.SheetsNamingGroupControl ) ;
            this.SheetsGroupControl.Controls.Add ( this.SheetsNumberingGroupControl ) ;
            this.SheetsGroupControl.Name = "SheetsGroupControl" ;
            // 
            // SheetsNamingGroupControl
            // 
            this.SheetsNamingGroupControl.Controls.Add(this.SheetsNamingParametersLabelControl);
            this.SheetsNamingGroupControl.Controls.Add(this.SheetsNamingParametersDynamicNameTextEdit);
            componentResourceManager.ApplyResources ( this.SheetsNamingGroupControl , "SheetsNamingGroupControl" ) ;
            this.SheetsNamingGroupControl.Name = "SheetsNamingGroupControl" ;
            // 
            // SheetsNamingParametersLabelControl
            // 
            componentResourceManager.ApplyResources ( this.SheetsNamingParametersLabelControl , "SheetsNamingParametersLabelControl" ) ;
            this.SheetsNamingParametersLabelControl.Name = "SheetsNamingParametersLabelControl" ;
            // 
            // SheetsNamingParametersDynamicNameTextEdit
            // 
            componentResourceManager.ApplyResources ( this.SheetsNamingParametersDynamicNameTextEdit , "SheetsNamingParametersDynamicNameTextEdit" ) ;
            this.SheetsNamingParametersDynamicNameTextEdit.Name = "SheetsNamingParametersDynamicNameTextEdit" ;
            this.SheetsNamingParametersDynamicNameTextEdit.Items.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ButtonPredefines ) componentResourceManager.GetObject ( "SheetsNamingParametersDynamicNameTextEdit.Properties.Buttons" ) ) } ) ;
            // 
            // SheetsNumberingGroupControl
            // 
            this.SheetsNumberingGroupControl.Controls.Add ( this.SheetsNumberingParametersGroupControl ) ;
            this.SheetsNumberingGroupControl.Controls.Add ( this.SheetsNumberingStartGroupControl ) ;
            this.SheetsNumberingGroupControl.Controls.Add ( this.SheetsNumberingDuplicateLabelControl ) ;
            this.SheetsNumberingGroupControl.Controls.Add ( this.SheetsNumberingDuplicateLookUpEdit ) ;
            componentResourceManager.ApplyResources ( this.SheetsNumberingGroupControl , "SheetsNumberingGroupControl" ) ;
            this.SheetsNumberingGroupControl.Name = "SheetsNumberingGroupControl" ;
            // 
            // SheetsNumberingParametersGroupControl
            // 
            this.SheetsNumberingParametersGroupControl.Controls.Add(this.SheetsNumberingParametersCheckEdit);
            this.SheetsNumberingParametersGroupControl.Controls.Add(this.SheetsNumberingParametersDynamicNameTextEdit);
            componentResourceManager.ApplyResources ( this.SheetsNumberingParametersGroupControl , "SheetsNumberingParametersGroupControl" ) ;
            this.SheetsNumberingParametersGroupControl.Name = "SheetsNumberingParametersGroupControl" ;
            // 
            // SheetsNumberingParametersCheckEdit
            // 
            componentResourceManager.ApplyResources ( this.SheetsNumberingParametersCheckEdit , "SheetsNumberingParametersCheckEdit" ) ;
            this.SheetsNumberingParametersCheckEdit.Name = "SheetsNumberingParametersCheckEdit" ;
            this.SheetsNumberingParametersCheckEdit.Properties.AutoWidth = true ;
            this.SheetsNumberingParametersCheckEdit.Properties.Caption = componentResourceManager.GetString ( "SheetsNumberingParametersCheckEdit.Properties.Caption" ) ;
            this.SheetsNumberingParametersCheckEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.SvgRadioButton1 ;
            // 
            // SheetsNumberingParametersDynamicNameTextEdit
            // 
            componentResourceManager.ApplyResources ( this.SheetsNumberingParametersDynamicNameTextEdit , "SheetsNumberingParametersDynamicNameTextEdit" ) ;
            this.SheetsNumberingParametersDynamicNameTextEdit.Name = "SheetsNumberingParametersDynamicNameTextEdit" ;
            this.SheetsNumberingParametersDynamicNameTextEdit.Items.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ButtonPredefines ) componentResourceManager.GetObject ( "SheetsNumberingParametersDynamicNameTextEdit.Properties.Buttons" ) ) } ) ;
            // 
            // SheetsNumberingStartGroupControl
            // 
            componentResourceManager.ApplyResources ( this.SheetsNumberingStartGroupControl , "SheetsNumberingStartGroupControl" ) ;
            this.SheetsNumberingStartGroupControl.Controls.Add(this.SheetsNumberingStartTextEdit);
            this.SheetsNumberingStartGroupControl.Controls.Add(this.SheetsNumberingStartCheckEdit);
            this.SheetsNumberingStartGroupControl.Name = "SheetsNumberingStartGroupControl" ;
            // 
            // SheetsNumberingStartTextEdit
            // 
            componentResourceManager.ApplyResources ( this.SheetsNumberingStartTextEdit , "SheetsNumberingStartTextEdit" ) ;
            this.SheetsNumberingStartTextEdit.Name = "SheetsNumberingStartTextEdit" ;
            // 
            // SheetsNumberingStartCheckEdit
            // 
            componentResourceManager.ApplyResources ( this.SheetsNumberingStartCheckEdit , "SheetsNumberingStartCheckEdit" ) ;
            this.SheetsNumberingStartCheckEdit.Name = "SheetsNumberingStartCheckEdit" ;
            this.SheetsNumberingStartCheckEdit.Properties.AutoWidth = true ;
            this.SheetsNumberingStartCheckEdit.Properties.Caption = componentResourceManager.GetString ( "SheetsNumberingStartCheckEdit.Properties.Caption" ) ;
            this.SheetsNumberingStartCheckEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.SvgRadioButton1 ;
            // 
            // SheetsNumberingDuplicateLabelControl
            // 
            componentResourceManager.ApplyResources ( this.SheetsNumberingDuplicateLabelControl , "SheetsNumberingDuplicateLabelControl" ) ;
            this.SheetsNumberingDuplicateLabelControl.Name = "SheetsNumberingDuplicateLabelControl" ;
            // 
            // SheetsNumberingDuplicateLookUpEdit
            // 
            componentResourceManager.ApplyResources ( this.SheetsNumberingDuplicateLookUpEdit , "SheetsNumberingDuplicateLookUpEdit" ) ;
            this.SheetsNumberingDuplicateLookUpEdit.Name = "SheetsNumberingDuplicateLookUpEdit" ;
            this.SheetsNumberingDuplicateLookUpEdit.Properties.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ButtonPredefines ) componentResourceManager.GetObject ( "SheetsNumberingDuplicateLookUpEdit.Properties.Buttons" ) ) } ) ;
            this.SheetsNumberingDuplicateLookUpEdit.Properties.NullText = componentResourceManager.GetString ( "SheetsNumberingDuplicateLookUpEdit.Properties.NullText" ) ;
            this.SheetsNumberingDuplicateLookUpEdit.Properties.ShowHeader = false ;
            this.SheetsNumberingDuplicateLookUpEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor ;
            // 
            // ViewsGroupControl
            // 
            componentResourceManager.ApplyResources ( this.ViewsGroupControl , "ViewsGroupControl" ) ;
            this.ViewsGroupControl.Controls.Add ( this.ScopeBoxesGroupControl ) ;
            this.ViewsGroupControl.Controls.Add ( this.ViewportTypesGroupControl ) ;
            this.ViewsGroupControl.Controls.Add ( this.ViewsTemplateGroupControl ) ;
            this.ViewsGroupControl.Controls.Add ( this.ViewsCreationGroupControl ) ;
            this.ViewsGroupControl.Controls.Add ( this.ViewsNamingGroupControl ) ;
            this.ViewsGroupControl.Name = "ViewsGroupControl" ;
            // 
            // ScopeBoxesGroupControl
            // 
            this.ScopeBoxesGroupControl.Controls.Add(this.AutoAssignScopeBoxesCheckEdit);
            this.ScopeBoxesGroupControl.Controls.Add(this.RotateBasedOnScopeBoxCheckEdit);
            componentResourceManager.ApplyResources ( this.ScopeBoxesGroupControl , "ScopeBoxesGroupControl" ) ;
            this.ScopeBoxesGroupControl.Name = "ScopeBoxesGroupControl" ;
            // 
            // AutoAssignScopeBoxesCheckEdit
            // 
            componentResourceManager.ApplyResources ( this.AutoAssignScopeBoxesCheckEdit , "AutoAssignScopeBoxesCheckEdit" ) ;
            this.AutoAssignScopeBoxesCheckEdit.Name = "AutoAssignScopeBoxesCheckEdit" ;
            this.AutoAssignScopeBoxesCheckEdit.Properties.AutoWidth = true ;
            this.AutoAssignScopeBoxesCheckEdit.Properties.Caption = componentResourceManager.GetString ( "AutoAssignScopeBoxesCheckEdit.Properties.Caption" ) ;
            // 
            // RotateBasedOnScopeBoxCheckEdit
            // 
            componentResourceManager.ApplyResources ( this.RotateBasedOnScopeBoxCheckEdit , "RotateBasedOnScopeBoxCheckEdit" ) ;
            this.RotateBasedOnScopeBoxCheckEdit.Name = "RotateBasedOnScopeBoxCheckEdit" ;
            this.RotateBasedOnScopeBoxCheckEdit.Properties.AutoWidth = true ;
            this.RotateBasedOnScopeBoxCheckEdit.Properties.Caption = componentResourceManager.GetString ( "RotateBasedOnScopeBoxCheckEdit.Properties.Caption" ) ;
            // 
            // ViewportTypesGroupControl
            // 
            this.ViewportTypesGroupControl.Controls.Add(this.ElevationViewsComboBox);
            this.ViewportTypesGroupControl.Controls.Add(this.ElevationViewsLabel);
            this.ViewportTypesGroupControl.Controls.Add(this.SectionViewsComboBox);
            this.ViewportTypesGroupControl.Controls.Add(this.SectionViewsLabel);
            this.ViewportTypesGroupControl.Controls.Add(this.ViewportTypeOrientationLookUpEdit);
            this.ViewportTypesGroupControl.Controls.Add(this.ViewportTypeOrientationLabelControl);
            this.ViewportTypesGroupControl.Controls.Add(this.View3DComboBoxEdit);
            this.ViewportTypesGroupControl.Controls.Add(this.PlanViewsComboBoxEdit);
            this.ViewportTypesGroupControl.Controls.Add(this.View3DViewsLabelControl);
            this.ViewportTypesGroupControl.Controls.Add(this.PlanViewsLabelControl);
            componentResourceManager.ApplyResources ( this.ViewportTypesGroupControl , "ViewportTypesGroupControl" ) ;
            this.ViewportTypesGroupControl.Name = "ViewportTypesGroupControl" ;
            // 
            // ElevationViewsComboBox
            // 
            componentResourceManager.ApplyResources ( this.ElevationViewsComboBox , "ElevationViewsComboBox" ) ;
            this.ElevationViewsComboBox.Name = "ElevationViewsComboBox" ;
            this.ElevationViewsComboBox.Properties.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ButtonPredefines ) componentResourceManager.GetObject ( "ElevationViewsComboBox.Properties.Buttons" ) ) } ) ;
            // 
            // ElevationViewsLabel
            // 
            componentResourceManager.ApplyResources ( this.ElevationViewsLabel , "ElevationViewsLabel" ) ;
            this.ElevationViewsLabel.Name = "ElevationViewsLabel" ;
            // 
            // SectionViewsComboBox
            // 
            componentResourceManager.ApplyResources ( this.SectionViewsComboBox , "SectionViewsComboBox" ) ;
            this.SectionViewsComboBox.Name = "SectionViewsComboBox" ;
            this.SectionViewsComboBox.Properties.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ButtonPredefines ) componentResourceManager.GetObject ( "SectionViewsComboBox.Properties.Buttons" ) ) } ) ;
            // 
            // SectionViewsLabel
            // 
            componentResourceManager.ApplyResources ( this.SectionViewsLabel , "SectionViewsLabel" ) ;
            this.SectionViewsLabel.Name = "SectionViewsLabel" ;
            // 
            // ViewportTypeOrientationLookUpEdit
            // 
            componentResourceManager.ApplyResources ( this.ViewportTypeOrientationLookUpEdit , "ViewportTypeOrientationLookUpEdit" ) ;
            this.ViewportTypeOrientationLookUpEdit.Name = "ViewportTypeOrientationLookUpEdit" ;
            this.ViewportTypeOrientationLookUpEdit.Properties.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ButtonPredefines ) componentResourceManager.GetObject ( "ViewportTypeOrientationLookUpEdit.Properties.Buttons" ) ) } ) ;
            this.ViewportTypeOrientationLookUpEdit.Properties.NullText = componentResourceManager.GetString ( "ViewportTypeOrientationLookUpEdit.Properties.NullText" ) ;
            this.ViewportTypeOrientationLookUpEdit.Properties.ShowHeader = false ;
            this.ViewportTypeOrientationLookUpEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor ;
            // 
            // ViewportTypeOrientationLabelControl
            // 
            componentResourceManager.ApplyResources ( this.ViewportTypeOrientationLabelControl , "ViewportTypeOrientationLabelControl" ) ;
            this.ViewportTypeOrientationLabelControl.Name = "ViewportTypeOrientationLabelControl" ;
            // 
            // View3DComboBoxEdit
            // 
            componentResourceManager.ApplyResources ( this.View3DComboBoxEdit , "View3DComboBoxEdit" ) ;
            this.View3DComboBoxEdit.Name = "View3DComboBoxEdit" ;
            this.View3DComboBoxEdit.Properties.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ButtonPredefines ) componentResourceManager.GetObject ( "View3DComboBoxEdit.Properties.Buttons" ) ) } ) ;
            // 
            // PlanViewsComboBoxEdit
            // 
            componentResourceManager.ApplyResources ( this.PlanViewsComboBoxEdit , "PlanViewsComboBoxEdit" ) ;
            this.PlanViewsComboBoxEdit.Name = "PlanViewsComboBoxEdit" ;
            this.PlanViewsComboBoxEdit.Properties.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ButtonPredefines ) componentResourceManager.GetObject ( "PlanViewsComboBoxEdit.Properties.Buttons" ) ) } ) ;
            // 
            // View3DViewsLabelControl
            // 
            componentResourceManager.ApplyResources ( this.View3DViewsLabelControl , "View3DViewsLabelControl" ) ;
            this.View3DViewsLabelControl.Name = "View3DViewsLabelControl" ;
            // 
            // PlanViewsLabelControl
            // 
            componentResourceManager.ApplyResources ( this.PlanViewsLabelControl , "PlanViewsLabelControl" ) ;
            this.PlanViewsLabelControl.Name = "PlanViewsLabelControl" ;
            // 
            // ViewsTemplateGroupControl
            // 
            this.ViewsTemplateGroupControl.Controls.Add(this.ViewsTemplateLookUpEdit);
            componentResourceManager.ApplyResources ( this.ViewsTemplateGroupControl , "ViewsTemplateGroupControl" ) ;
            this.ViewsTemplateGroupControl.Name = "ViewsTemplateGroupControl" ;
            // 
            // ViewsTemplateLookUpEdit
            // 
            componentResourceManager.ApplyResources ( this.ViewsTemplateLookUpEdit , "ViewsTemplateLookUpEdit" ) ;
            this.ViewsTemplateLookUpEdit.Name = "ViewsTemplateLookUpEdit" ;
            this.ViewsTemplateLookUpEdit.Properties.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ButtonPredefines ) componentResourceManager.GetObject ( "ViewsTemplateLookUpEdit.Properties.Buttons" ) ) } ) ;
            this.ViewsTemplateLookUpEdit.Properties.NullText = componentResourceManager.GetString ( "ViewsTemplateLookUpEdit.Properties.NullText" ) ;
            this.ViewsTemplateLookUpEdit.Properties.ShowHeader = false ;
            this.ViewsTemplateLookUpEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor ;
            // 
            // ViewsCreationGroupControl
            // 
            this.ViewsCreationGroupControl.Controls.Add(this.ViewsViewportScalingGroupControl);
            this.ViewsCreationGroupControl.Controls.Add(this.ViewsCropRegionGroupControl);
            componentResourceManager.ApplyResources ( this.ViewsCreationGroupControl , "ViewsCreationGroupControl" ) ;
            this.ViewsCreationGroupControl.Name = "ViewsCreationGroupControl" ;
            // 
            // ViewsViewportScalingGroupControl
            // 
            componentResourceManager.ApplyResources ( this.ViewsViewportScalingGroupControl , "ViewsViewportScalingGroupControl" ) ;
            this.ViewsViewportScalingGroupControl.Controls.Add(this.ViewsTitleBlockViewWindowsScaleOrthoCheckEdit);
            this.ViewsViewportScalingGroupControl.Controls.Add(this.ViewsTitleBlockViewWindowsScalePlanCheckEdit);
            this.ViewsViewportScalingGroupControl.Name = "ViewsViewportScalingGroupControl" ;
            // 
            // ViewsTitleBlockViewWindowsScaleOrthoCheckEdit
            // 
            componentResourceManager.ApplyResources ( this.ViewsTitleBlockViewWindowsScaleOrthoCheckEdit , "ViewsTitleBlockViewWindowsScaleOrthoCheckEdit" ) ;
            this.ViewsTitleBlockViewWindowsScaleOrthoCheckEdit.Name = "ViewsTitleBlockViewWindowsScaleOrthoCheckEdit" ;
            this.ViewsTitleBlockViewWindowsScaleOrthoCheckEdit.Properties.AutoWidth = true ;
            this.ViewsTitleBlockViewWindowsScaleOrthoCheckEdit.Properties.Caption = componentResourceManager.GetString ( "ViewsTitleBlockViewWindowsScaleOrthoCheckEdit.Properties.Caption" ) ;
            // 
            // ViewsTitleBlockViewWindowsScalePlanCheckEdit
            // 
            componentResourceManager.ApplyResources ( this.ViewsTitleBlockViewWindowsScalePlanCheckEdit , "ViewsTitleBlockViewWindowsScalePlanCheckEdit" ) ;
            this.ViewsTitleBlockViewWindowsScalePlanCheckEdit.Name = "ViewsTitleBlockViewWindowsScalePlanCheckEdit" ;
            this.ViewsTitleBlockViewWindowsScalePlanCheckEdit.Properties.AutoWidth = true ;
            this.ViewsTitleBlockViewWindowsScalePlanCheckEdit.Properties.Caption = componentResourceManager.GetString ( "ViewsTitleBlockViewWindowsScalePlanCheckEdit.Properties.Caption" ) ;
            // 
            // ViewsCropRegionGroupControl
            // 
            componentResourceManager.ApplyResources ( this.ViewsCropRegionGroupControl , "ViewsCropRegionGroupControl" ) ;
            this.ViewsCropRegionGroupControl.Controls.Add(this.ViewsCropRegionHeightSpinEdit);
            this.ViewsCropRegionGroupControl.Controls.Add(this.ViewsCropRegionHeightLabelControl);
            this.ViewsCropRegionGroupControl.Controls.Add(this.ViewsCropRegionWidthSpinEdit);
            this.ViewsCropRegionGroupControl.Controls.Add(this.ViewsCropRegionWidthLabelControl);
            this.ViewsCropRegionGroupControl.Name = "ViewsCropRegionGroupControl" ;
            // 
            // ViewsCropRegionHeightSpinEdit
            // 
            componentResourceManager.ApplyResources ( this.ViewsCropRegionHeightSpinEdit , "ViewsCropRegionHeightSpinEdit" ) ;
            this.ViewsCropRegionHeightSpinEdit.Name = "ViewsCropRegionHeightSpinEdit" ;
            this.ViewsCropRegionHeightSpinEdit.Properties.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ButtonPredefines ) componentResourceManager.GetObject ( "ViewsCropRegionHeightSpinEdit.Properties.Buttons" ) ) } ) ;
            // 
            // ViewsCropRegionHeightLabelControl
            // 
            componentResourceManager.ApplyResources ( this.ViewsCropRegionHeightLabelControl , "ViewsCropRegionHeightLabelControl" ) ;
            this.ViewsCropRegionHeightLabelControl.Name = "ViewsCropRegionHeightLabelControl" ;
            // 
            // ViewsCropRegionWidthSpinEdit
            // 
            componentResourceManager.ApplyResources ( this.ViewsCropRegionWidthSpinEdit , "ViewsCropRegionWidthSpinEdit" ) ;
            this.ViewsCropRegionWidthSpinEdit.Name = "ViewsCropRegionWidthSpinEdit" ;
            this.ViewsCropRegionWidthSpinEdit.Properties.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ButtonPredefines ) componentResourceManager.GetObject ( "ViewsCropRegionWidthSpinEdit.Properties.Buttons" ) ) } ) ;
            // 
            // ViewsCropRegionWidthLabelControl
            // 
            componentResourceManager.ApplyResources ( this.ViewsCropRegionWidthLabelControl , "ViewsCropRegionWidthLabelControl" ) ;
            this.ViewsCropRegionWidthLabelControl.Name = "ViewsCropRegionWidthLabelControl" ;
            // 
            // ViewsNamingGroupControl
            // 
            this.ViewsNamingGroupControl.Controls.Add(this.ViewsNamingDuplicateLabelControl);
            this.ViewsNamingGroupControl.Controls.Add(this.ViewsNamingParametersLabelControl);
            this.ViewsNamingGroupControl.Controls.Add(this.ViewsNamingDuplicateLookUpEdit);
            this.ViewsNamingGroupControl.Controls.Add(this.ViewsNamingParametersDynamicNameTextEdit);
            componentResourceManager.ApplyResources ( this.ViewsNamingGroupControl , "ViewsNamingGroupControl" ) ;
            this.ViewsNamingGroupControl.Name = "ViewsNamingGroupControl" ;
            // 
            // ViewsNamingDuplicateLabelControl
            // 
            componentResourceManager.ApplyResources ( this.ViewsNamingDuplicateLabelControl , "ViewsNamingDuplicateLabelControl" ) ;
            this.ViewsNamingDuplicateLabelControl.Name = "ViewsNamingDuplicateLabelControl" ;
            // 
            // ViewsNamingParametersLabelControl
            // 
            componentResourceManager.ApplyResources ( this.ViewsNamingParametersLabelControl , "ViewsNamingParametersLabelControl" ) ;
            this.ViewsNamingParametersLabelControl.Name = "ViewsNamingParametersLabelControl" ;
            // 
            // ViewsNamingDuplicateLookUpEdit
            // 
            componentResourceManager.ApplyResources ( this.ViewsNamingDuplicateLookUpEdit , "ViewsNamingDuplicateLookUpEdit" ) ;
            this.ViewsNamingDuplicateLookUpEdit.Name = "ViewsNamingDuplicateLookUpEdit" ;
            this.ViewsNamingDuplicateLookUpEdit.Properties.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ButtonPredefines ) componentResourceManager.GetObject ( "ViewsNamingDuplicateLookUpEdit.Properties.Buttons" ) ) } ) ;
            this.ViewsNamingDuplicateLookUpEdit.Properties.NullText = componentResourceManager.GetString ( "ViewsNamingDuplicateLookUpEdit.Properties.NullText" ) ;
            this.ViewsNamingDuplicateLookUpEdit.Properties.ShowHeader = false ;
            this.ViewsNamingDuplicateLookUpEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor ;
            // 
            // ViewsNamingParametersDynamicNameTextEdit
            // 
            componentResourceManager.ApplyResources ( this.ViewsNamingParametersDynamicNameTextEdit , "ViewsNamingParametersDynamicNameTextEdit" ) ;
            this.ViewsNamingParametersDynamicNameTextEdit.Name = "ViewsNamingParametersDynamicNameTextEdit" ;
            this.ViewsNamingParametersDynamicNameTextEdit.Items.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ButtonPredefines ) componentResourceManager.GetObject ( "ViewsNamingParametersDynamicNameTextEdit.Properties.Buttons" ) ) } ) ;
            // 
            // ScheduleSettingsTabPage
            // 
            this.ScheduleSettingsTabPage.Controls.Add(this.SchedulesGroupControl);
            this.ScheduleSettingsTabPage.Name = "ScheduleSettingsTabPage" ;
            componentResourceManager.ApplyResources ( this.ScheduleSettingsTabPage , "ScheduleSettingsTabPage" ) ;
            // 
            // SchedulesGroupControl
            // 
            componentResourceManager.ApplyResources ( this.SchedulesGroupControl , "SchedulesGroupControl" ) ;
            this.SchedulesGroupControl.Controls.Add ( this.SchedulesFilteringGroupControl ) ;
            this.SchedulesGroupControl.Controls.Add ( this.SchedulesNamingGroupControl ) ;
            this.SchedulesGroupControl.Name = "SchedulesGroupControl" ;
            // 
            // SchedulesFilteringGroupControl
            // 
            componentResourceManager.ApplyResources ( this.SchedulesFilteringGroupControl , "SchedulesFilteringGroupControl" ) ;
            this.SchedulesFilteringGroupControl.Controls.Add(this.SchedulesApplyParameterComboBoxEdit);
            this.SchedulesFilteringGroupControl.Controls.Add(this.SchedulesApplyParameterLabelControl);
            this.SchedulesFilteringGroupControl.Controls.Add(this.SchedulesFilterByComboBoxEdit);
            this.SchedulesFilteringGroupControl.Controls.Add(this.SchedulesFilterConditionLabelControl);
            this.SchedulesFilteringGroupControl.Controls.Add(this.SchedulesFilterByLabelControl);
            this.SchedulesFilteringGroupControl.Controls.Add(this.SchedulesFilterConditionLookUpEdit);
            this.SchedulesFilteringGroupControl.Name = "SchedulesFilteringGroupControl" ;
            // 
            // SchedulesApplyParameterComboBoxEdit
            // 
            componentResourceManager.ApplyResources ( this.SchedulesApplyParameterComboBoxEdit , "SchedulesApplyParameterComboBoxEdit" ) ;
            this.SchedulesApplyParameterComboBoxEdit.Name = "SchedulesApplyParameterComboBoxEdit" ;
            this.SchedulesApplyParameterComboBoxEdit.Properties.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ButtonPredefines ) componentResourceManager.GetObject ( "SchedulesApplyParameterComboBoxEdit.Properties.Buttons" ) ) } ) ;
            // 
            // SchedulesApplyParameterLabelControl
            // 
            componentResourceManager.ApplyResources ( this.SchedulesApplyParameterLabelControl , "SchedulesApplyParameterLabelControl" ) ;
            this.SchedulesApplyParameterLabelControl.Name = "SchedulesApplyParameterLabelControl" ;
            // 
            // SchedulesFilterByComboBoxEdit
            // 
            componentResourceManager.ApplyResources ( this.SchedulesFilterByComboBoxEdit , "SchedulesFilterByComboBoxEdit" ) ;
            this.SchedulesFilterByComboBoxEdit.Name = "SchedulesFilterByComboBoxEdit" ;
            this.SchedulesFilterByComboBoxEdit.Properties.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ButtonPredefines ) componentResourceManager.GetObject ( "SchedulesFilterByComboBoxEdit.Properties.Buttons" ) ) } ) ;
            // 
            // SchedulesFilterConditionLabelControl
            // 
            componentResourceManager.ApplyResources ( this.SchedulesFilterConditionLabelControl , "SchedulesFilterConditionLabelControl" ) ;
            this.SchedulesFilterConditionLabelControl.Name = "SchedulesFilterConditionLabelControl" ;
            // 
            // SchedulesFilterByLabelControl
            // 
            componentResourceManager.ApplyResources ( this.SchedulesFilterByLabelControl , "SchedulesFilterByLabelControl" ) ;
            this.SchedulesFilterByLabelControl.Name = "SchedulesFilterByLabelControl" ;
            // 
            // SchedulesFilterConditionLookUpEdit
            // 
            componentResourceManager.ApplyResources ( this.SchedulesFilterConditionLookUpEdit , "SchedulesFilterConditionLookUpEdit" ) ;
            this.SchedulesFilterConditionLookUpEdit.Name = "SchedulesFilterConditionLookUpEdit" ;
            this.SchedulesFilterConditionLookUpEdit.Properties.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ButtonPredefines ) componentResourceManager.GetObject ( "SchedulesFilterConditionLookUpEdit.Properties.Buttons" ) ) } ) ;
            this.SchedulesFilterConditionLookUpEdit.Properties.NullText = componentResourceManager.GetString ( "SchedulesFilterConditionLookUpEdit.Properties.NullText" ) ;
            this.SchedulesFilterConditionLookUpEdit.Properties.ShowHeader = false ;
            // 
            // SchedulesNamingGroupControl
            // 
            this.SchedulesNamingGroupControl.Controls.Add(this.SchedulesNamingDuplicateLabelControl);
            this.SchedulesNamingGroupControl.Controls.Add(this.SchedulesNamingParametersLabelControl);
            this.SchedulesNamingGroupControl.Controls.Add(this.SchedulesNamingDuplicateLookUpEdit);
            this.SchedulesNamingGroupControl.Controls.Add(this.SchedulesNamingParametersDynamicNameTextEdit);
            componentResourceManager.ApplyResources ( this.SchedulesNamingGroupControl , "SchedulesNamingGroupControl" ) ;
            this.SchedulesNamingGroupControl.Name = "SchedulesNamingGroupControl" ;
            // 
            // SchedulesNamingDuplicateLabelControl
            // 
            componentResourceManager.ApplyResources ( this.SchedulesNamingDuplicateLabelControl , "SchedulesNamingDuplicateLabelControl" ) ;
            this.SchedulesNamingDuplicateLabelControl.Name = "SchedulesNamingDuplicateLabelControl" ;
            // 
            // SchedulesNamingParametersLabelControl
            // 
            componentResourceManager.ApplyResources ( this.SchedulesNamingParametersLabelControl , "SchedulesNamingParametersLabelControl" ) ;
            this.SchedulesNamingParametersLabelControl.Name = "SchedulesNamingParametersLabelControl" ;
            // 
            // SchedulesNamingDuplicateLookUpEdit
            // 
            componentResourceManager.ApplyResources ( this.SchedulesNamingDuplicateLookUpEdit , "SchedulesNamingDuplicateLookUpEdit" ) ;
            this.SchedulesNamingDuplicateLookUpEdit.Name = "SchedulesNamingDuplicateLookUpEdit" ;
            this.SchedulesNamingDuplicateLookUpEdit.Properties.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ButtonPredefines ) componentResourceManager.GetObject ( "SchedulesNamingDuplicateLookUpEdit.Properties.Buttons" ) ) } ) ;
            this.SchedulesNamingDuplicateLookUpEdit.Properties.NullText = componentResourceManager.GetString ( "SchedulesNamingDuplicateLookUpEdit.Properties.NullText" ) ;
            this.SchedulesNamingDuplicateLookUpEdit.Properties.ShowHeader = false ;
            this.SchedulesNamingDuplicateLookUpEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor ;
            // 
            // SchedulesNamingParametersDynamicNameTextEdit
            // 
            componentResourceManager.ApplyResources ( this.SchedulesNamingParametersDynamicNameTextEdit , "SchedulesNamingParametersDynamicNameTextEdit" ) ;
            this.SchedulesNamingParametersDynamicNameTextEdit.Name = "SchedulesNamingParametersDynamicNameTextEdit" ;
            this.SchedulesNamingParametersDynamicNameTextEdit.Items.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ButtonPredefines ) componentResourceManager.GetObject ( "SchedulesNamingParametersDynamicNameTextEdit.Properties.Buttons" ) ) } ) ;
            // 
            // LocationConfiguration
            // 
            componentResourceManager.ApplyResources ( this , "$this" ) ;
            this.AutoScaleMode = AutoScaleMode.Dpi ;
            this.Controls.Add(this.LocationConfigurationTabControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Name = "LocationConfiguration" ;
            ( ( ISupportInitialize ) this.LocationConfigurationTabControl ).EndInit() ;
            this.LocationConfigurationTabControl.ResumeLayout(false) ;
            this.LocationSettingsTabPage.ResumeLayout(false) ;
            this.LocationSettingsTabPage.PerformLayout() ;
            ( this.PercentageFillSpinEdit.Properties ).EndInit() ;
            ( ( ISupportInitialize ) this.ChangeLocationStatusGroupControl ).EndInit() ;
            this.ChangeLocationStatusGroupControl.ResumeLayout(false) ;
            this.ChangeLocationStatusGroupControl.PerformLayout() ;
            ( this.ChangeLocationStatusCheckEdit.Properties ).EndInit() ;
            ( this.ChangeLocationStatusLookUpEdit.Properties ).EndInit() ;
            ( ( ISupportInitialize ) this.LocationStatusGroupControl ).EndInit() ;
            this.LocationStatusGroupControl.ResumeLayout(false) ;
            ( ( ISupportInitialize ) this.LocationStatusGridControl ).EndInit() ;
            ( ( ISupportInitialize ) this.LocationStatusGridView ).EndInit() ;
            ( this.LocationStatusColorRepositoryItemColorEdit ).EndInit() ;
            this.SheetSettingsTabPage.ResumeLayout(false) ;
            ( ( ISupportInitialize ) this.SheetsGroupControl ).EndInit() ;
            this.SheetsGroupControl.ResumeLayout(false) ;
            ( ( ISupportInitialize ) this.SheetsNamingGroupControl ).EndInit() ;
            this.SheetsNamingGroupControl.ResumeLayout(false) ;
            this.SheetsNamingGroupControl.PerformLayout() ;
            ( this.SheetsNamingParametersDynamicNameTextEdit.Items ).EndInit() ;
            ( ( ISupportInitialize ) this.SheetsNumberingGroupControl ).EndInit() ;
            this.SheetsNumberingGroupControl.ResumeLayout(false) ;
            this.SheetsNumberingGroupControl.PerformLayout() ;
            ( ( ISupportInitialize ) this.SheetsNumberingParametersGroupControl ).EndInit() ;
            this.SheetsNumberingParametersGroupControl.ResumeLayout(false) ;
            this.SheetsNumberingParametersGroupControl.PerformLayout() ;
            ( this.SheetsNumberingParametersCheckEdit.Properties ).EndInit() ;
            ( this.SheetsNumberingParametersDynamicNameTextEdit.Items ).EndInit() ;
            ( ( ISupportInitialize ) this.SheetsNumberingStartGroupControl ).EndInit() ;
            this.SheetsNumberingStartGroupControl.ResumeLayout(false) ;
            this.SheetsNumberingStartGroupControl.PerformLayout() ;
            ( this.SheetsNumberingStartTextEdit.Properties ).EndInit() ;
            ( this.SheetsNumberingStartCheckEdit.Properties ).EndInit() ;
            ( this.SheetsNumberingDuplicateLookUpEdit.Properties ).EndInit() ;
            ( ( ISupportInitialize ) this.ViewsGroupControl ).EndInit() ;
            this.ViewsGroupControl.ResumeLayout(false) ;
            ( ( ISupportInitialize ) this.ScopeBoxesGroupControl ).EndInit() ;
            this.ScopeBoxesGroupControl.ResumeLayout(false) ;
            this.ScopeBoxesGroupControl.PerformLayout() ;
            ( this.AutoAssignScopeBoxesCheckEdit.Properties ).EndInit() ;
            ( this.RotateBasedOnScopeBoxCheckEdit.Properties ).EndInit() ;
            ( ( ISupportInitialize ) this.ViewportTypesGroupControl ).EndInit() ;
            this.ViewportTypesGroupControl.ResumeLayout(false) ;
            this.ViewportTypesGroupControl.PerformLayout() ;
            ( this.ElevationViewsComboBox.Properties ).EndInit() ;
            ( this.SectionViewsComboBox.Properties ).EndInit() ;
            ( this.ViewportTypeOrientationLookUpEdit.Properties ).EndInit() ;
            ( this.View3DComboBoxEdit.Properties ).EndInit() ;
            ( this.PlanViewsComboBoxEdit.Properties ).EndInit() ;
            ( ( ISupportInitialize ) this.ViewsTemplateGroupControl ).EndInit() ;
            this.ViewsTemplateGroupControl.ResumeLayout(false) ;
            ( this.ViewsTemplateLookUpEdit.Properties ).EndInit() ;
            ( ( ISupportInitialize ) this.ViewsCreationGroupControl ).EndInit() ;
            this.ViewsCreationGroupControl.ResumeLayout(false) ;
            ( ( ISupportInitialize ) this.ViewsViewportScalingGroupControl ).EndInit() ;
            this.ViewsViewportScalingGroupControl.ResumeLayout(false) ;
            this.ViewsViewportScalingGroupControl.PerformLayout() ;
            ( this.ViewsTitleBlockViewWindowsScaleOrthoCheckEdit.Properties ).EndInit() ;
            ( this.ViewsTitleBlockViewWindowsScalePlanCheckEdit.Properties ).EndInit() ;
            ( ( ISupportInitialize ) this.ViewsCropRegionGroupControl ).EndInit() ;
            this.ViewsCropRegionGroupControl.ResumeLayout(false) ;
            this.ViewsCropRegionGroupControl.PerformLayout() ;
            ( this.ViewsCropRegionHeightSpinEdit.Properties ).EndInit() ;
            ( this.ViewsCropRegionWidthSpinEdit.Properties ).EndInit() ;
            ( ( ISupportInitialize ) this.ViewsNamingGroupControl ).EndInit() ;
            this.ViewsNamingGroupControl.ResumeLayout(false) ;
            this.ViewsNamingGroupControl.PerformLayout() ;
            ( this.ViewsNamingDuplicateLookUpEdit.Properties ).EndInit() ;
            ( this.ViewsNamingParametersDynamicNameTextEdit.Items ).EndInit() ;
            this.ScheduleSettingsTabPage.ResumeLayout(false) ;
            ( ( ISupportInitialize ) this.SchedulesGroupControl ).EndInit() ;
            this.SchedulesGroupControl.ResumeLayout(false) ;
            ( ( ISupportInitialize ) this.SchedulesFilteringGroupControl ).EndInit() ;
            this.SchedulesFilteringGroupControl.ResumeLayout(false) ;
            this.SchedulesFilteringGroupControl.PerformLayout() ;
            ( this.SchedulesApplyParameterComboBoxEdit.Properties ).EndInit() ;
            ( this.SchedulesFilterByComboBoxEdit.Properties ).EndInit() ;
            ( this.SchedulesFilterConditionLookUpEdit.Properties ).EndInit() ;
            ( ( ISupportInitialize ) this.SchedulesNamingGroupControl ).EndInit() ;
            this.SchedulesNamingGroupControl.ResumeLayout(false) ;
            this.SchedulesNamingGroupControl.PerformLayout() ;
            ( this.SchedulesNamingDuplicateLookUpEdit.Properties ).EndInit() ;
            ( this.SchedulesNamingParametersDynamicNameTextEdit.Items ).EndInit() ;
            this.ResumeLayout(false) ;
        }

        #region Forms/Configuration/Main

        private PanelControl                              ConfigurationFormAction ;
        private DevExpress.XtraTab.XtraTabControl         LocationConfigurationTabControl ;
        private DevExpress.XtraTab.XtraTabPage            LocationSettingsTabPage ;
        private SpinEdit                                  PercentageFillSpinEdit ;
        private LabelControl                              PercentageFillLabel ;
        private GroupControl                              ChangeLocationStatusGroupControl ;
        private DevExpress.XtraEditors.CheckEdit          ChangeLocationStatusCheckEdit ;
        private DevExpress.XtraEditors.LookUpEdit         ChangeLocationStatusLookUpEdit ;
        private GroupControl                              LocationStatusGroupControl ;
        private DevExpress.XtraGrid.GridControl           LocationStatusGridControl ;
        private DevExpress.XtraGrid.Views.Grid.GridView    LocationStatusGridView ;
        private DevExpress.XtraGrid.Columns.GridColumn     StatusGridColumn ;
        private DevExpress.XtraGrid.Columns.GridColumn     ColorGridColumn ;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit LocationStatusColorRepositoryItemColorEdit ;

        private DevExpress.XtraTab.XtraTabPage            SheetSettingsTabPage ;
        private GroupControl                              SheetsGroupControl ;
        private GroupControl                              SheetsNamingGroupControl ;
        private LabelControl                              SheetsNamingParametersLabelControl ;
        private ExportItem                                SheetsNamingParametersDynamicNameTextEdit ;
        private GroupControl                              SheetsNumberingGroupControl ;
        private GroupControl                              SheetsNumberingParametersGroupControl ;
        private DevExpress.XtraEditors.CheckEdit          SheetsNumberingParametersCheckEdit ;
        private ExportItem                                SheetsNumberingParametersDynamicNameTextEdit ;
        private GroupControl                              SheetsNumberingStartGroupControl ;
        private DevExpress.XtraEditors.TextEdit           SheetsNumberingStartTextEdit ;
        private DevExpress.XtraEditors.CheckEdit          SheetsNumberingStartCheckEdit ;
        private LabelControl                              SheetsNumberingDuplicateLabelControl ;
        private DevExpress.XtraEditors.LookUpEdit         SheetsNumberingDuplicateLookUpEdit ;

        private GroupControl                              ViewsGroupControl ;
        private GroupControl                              ScopeBoxesGroupControl ;
        private DevExpress.XtraEditors.CheckEdit          AutoAssignScopeBoxesCheckEdit ;
        private DevExpress.XtraEditors.CheckEdit          RotateBasedOnScopeBoxCheckEdit ;
        private GroupControl                              ViewportTypesGroupControl ;
        private DevExpress.XtraEditors.ComboBoxEdit       ElevationViewsComboBox ;
        private LabelControl                              ElevationViewsLabel ;
        private DevExpress.XtraEditors.ComboBoxEdit       SectionViewsComboBox ;
        private LabelControl                              SectionViewsLabel ;
        private DevExpress.XtraEditors.LookUpEdit         ViewportTypeOrientationLookUpEdit ;
        private LabelControl                              ViewportTypeOrientationLabelControl ;
        private DevExpress.XtraEditors.ComboBoxEdit       View3DComboBoxEdit ;
        private DevExpress.XtraEditors.ComboBoxEdit       PlanViewsComboBoxEdit ;
        private LabelControl                              View3DViewsLabelControl ;
        private LabelControl                              PlanViewsLabelControl ;
        private GroupControl                              ViewsTemplateGroupControl ;
        private DevExpress.XtraEditors.LookUpEdit         ViewsTemplateLookUpEdit ;
        private GroupControl                              ViewsCreationGroupControl ;
        private GroupControl                              ViewsViewportScalingGroupControl ;
        private DevExpress.XtraEditors.CheckEdit          ViewsTitleBlockViewWindowsScaleOrthoCheckEdit ;
        private DevExpress.XtraEditors.CheckEdit          ViewsTitleBlockViewWindowsScalePlanCheckEdit ;
        private GroupControl                              ViewsCropRegionGroupControl ;
        private SpinEdit                                  ViewsCropRegionHeightSpinEdit ;
        private LabelControl                              ViewsCropRegionHeightLabelControl ;
        private SpinEdit                                  ViewsCropRegionWidthSpinEdit ;
        private LabelControl                              ViewsCropRegionWidthLabelControl ;
        private GroupControl                              ViewsNamingGroupControl ;
        private LabelControl                              ViewsNamingDuplicateLabelControl ;
        private LabelControl                              ViewsNamingParametersLabelControl ;
        private DevExpress.XtraEditors.LookUpEdit         ViewsNamingDuplicateLookUpEdit ;
        private ExportItem                                ViewsNamingParametersDynamicNameTextEdit ;

        private DevExpress.XtraTab.XtraTabPage            ScheduleSettingsTabPage ;
        private GroupControl                              SchedulesGroupControl ;
        private GroupControl                              SchedulesFilteringGroupControl ;
        private DevExpress.XtraEditors.ComboBoxEdit       SchedulesApplyParameterComboBoxEdit ;
        private LabelControl                              SchedulesApplyParameterLabelControl ;
        private DevExpress.XtraEditors.ComboBoxEdit       SchedulesFilterByComboBoxEdit ;
        private LabelControl                              SchedulesFilterConditionLabelControl ;
        private LabelControl                              SchedulesFilterByLabelControl ;
        private DevExpress.XtraEditors.LookUpEdit         SchedulesFilterConditionLookUpEdit ;
        private GroupControl                              SchedulesNamingGroupControl ;
        private LabelControl                              SchedulesNamingDuplicateLabelControl ;
        private LabelControl                              SchedulesNamingParametersLabelControl ;
        private DevExpress.XtraEditors.LookUpEdit         SchedulesNamingDuplicateLookUpEdit ;
        private ExportItem                                SchedulesNamingParametersDynamicNameTextEdit ;
        
        #endregion
    }
}

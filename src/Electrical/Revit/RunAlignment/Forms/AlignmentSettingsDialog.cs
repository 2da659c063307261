/*
 * Holds a modal dialog that loads the current run-alignment and spacing preferences into check
 * edits and text fields, and writes them back only after the dialog closes with OK.
 * ShowAlignmentSettingsDialog drives the round trip: it prepares the form, copies preferences into
 * the controls, shows it, then maps the controls back to enum values and internal lengths and
 * saves. The FormClosing handler runs before that write-back and can cancel the close, so
 * out-of-range values for the chosen spacing mode never reach the preferences. Lengths move
 * between text and internal units through Utility conversions that use the default configuration
 * length unit.
 */
using DevExpress.Utils.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using alleBex.Core.Data;
using alleBex.Core.Revit;
using alleBex.Core.Revit.RunAlignment;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.UI;
using alleBex.Core.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace alleBex.Electrical.Revit.RunAlignment.Forms
{
    internal sealed class AlignmentSettingsDialog : ValidatableForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.ToolTipController DefaultToolTipController;

        private LabelControl EdgeToEdgeGapLabelControl;
        /// <summary>
        /// Set up in InitializeComponent to show only the selection configuration; every other
        /// configuration scope is switched off.
        /// </summary>
        private ConfigurationFormAction ConfigurationFormAction;
        private GroupControl EdgeToEdgeGroupControl;
        private CheckEdit EdgeToEdgeCheckEdit;
        private GroupControl ConduitSpacingGroupControl;
        private CheckEdit ConduitSpacingCheckEdit;
        private LabelControl EdgeToEdgeRoundingLabelControl;
        private ComboBoxEdit EdgeToEdgeRoundingComboBoxEdit;
        private GroupControl ElevationAlignmentGroupControl;
        private CheckEdit ElevationAlignmentCheckEdit;
        private CheckEdit SelectConduitForAlignmentCheckEdit;
        private GroupControl AlignmentTypeGroupControl;
        private CheckEdit AlignToTopCheckEdit;
        private CheckEdit AlignToBottomCheckEdit;
        private TextEdit EdgeToEdgeGapTextEdit;
        private GroupControl AlignmentTargetGroupControl;
        private CheckEdit ReferencePlaneCheckEdit;
        private CheckEdit AlignToEdgeCheckEdit;
        private GroupControl CommonSpacingGroupControl;
        private TextEdit SpacingTextEdit;
        private LabelControl SpacingLabelControl;
        private CheckEdit CommonSpacingCheckEdit;
        private GroupControl CenterToCenterGroupControl;
        private SimpleButton OpenConfigButton;
        private CheckEdit DynamicSpacingCheckEdit;
        private LabelControl CenterToCenterRoundingLabelControl;
        private ComboBoxEdit CenterToCenterRoundingComboBoxEdit;
        private LabelControl CenterToCenterPaddingLabelControl;
        private TextEdit CenterToCenterPaddingTextEdit;
        private TextEdit OffsetTextEdit;
        private CheckEdit OffsetCheckEdit;
        private CheckEdit ContinuousAlignmentCheckEdit;

        /// <summary>
        /// Handlers are attached after InitializeComponent because the controls are null until it
        /// has run.
        /// </summary>
        public AlignmentSettingsDialog()
        {
            InitializeComponent();
            FormClosing += OnEdit_FormClosing;
            OffsetCheckEdit.CheckedChanged += OffsetCheckEdit_CheckedChanged;
            EdgeToEdgeGapTextEdit.Validating += EdgeToEdgeGapTextEdit_Validating;
        }

        /// <summary>
        /// Returns true only after OK and a save; any other dialog result returns false with the
        /// preferences left untouched.
        /// </summary>
        public static bool ShowAlignmentSettingsDialog()
        {
            using AlignmentSettingsDialog form = new AlignmentSettingsDialog();

            form.MinimizeBox = false;
            form.MaximizeBox = false;
            ControlBinder.PrepareForm(form, new RunAlignmentCommand(), true);

            AlignmentAndSpacingPreferences preferences = AlignmentAndSpacingPreferences.Current;
            form.ElevationAlignmentCheckEdit.Checked = preferences.ElevationAlignmentActive;
            // If the stored type is neither top nor bottom, both radios start unchecked.
            form.AlignToTopCheckEdit.Checked = preferences.SelectedAlignmentType == AlignmentType.ALIGN_TOP;
            form.AlignToBottomCheckEdit.Checked = preferences.SelectedAlignmentType == AlignmentType.ALIGN_BOTTOM;
            form.SelectConduitForAlignmentCheckEdit.Checked = preferences.AlignmentBasis == AlignmentBasis.SELECT_CONDUIT;
            form.AlignToEdgeCheckEdit.Checked = preferences.AlignmentBasis == AlignmentBasis.EDGE_CONDUIT;
            form.ReferencePlaneCheckEdit.Checked = preferences.AlignmentBasis == AlignmentBasis.REFERENCE_PLANE;
            // The offset radio stands for SELECT_FIRST_CONDUIT; its text field holds the offset
            // length shown with the default length unit.
            form.OffsetCheckEdit.Checked = preferences.AlignmentBasis == AlignmentBasis.SELECT_FIRST_CONDUIT;
            form.OffsetTextEdit.Text = Utility.ConvertInternalLengthToString(preferences.Offset, ConfigurationData.Default.LengthUnit, true, checkForZero: true);

            form.ConduitSpacingCheckEdit.Checked = preferences.ConduitSpacingActive;
            form.CenterToCenterRoundingComboBoxEdit.Text = Utility.ConvertInternalLengthToString(preferences.CenterToCenterRounding, ConfigurationData.Default.LengthUnit, true, checkForZero: true); ;
            form.CenterToCenterPaddingTextEdit.Text = Utility.ConvertInternalLengthToString(preferences.CenterToCenterPaddingValue, ConfigurationData.Default.LengthUnit, true, checkForZero: true); ;
            // A zero edge-to-edge distance is shown as an empty field rather than a formatted
            // zero, unlike the other lengths.
            form.EdgeToEdgeGapTextEdit.Text = preferences.EdgeToEdgeDistance == 0.0 ? "" : Utility.ConvertInternalLengthToString(preferences.EdgeToEdgeDistance, ConfigurationData.Default.LengthUnit, true, checkForZero: true); ;
            form.EdgeToEdgeRoundingComboBoxEdit.Text = Utility.ConvertInternalLengthToString(preferences.EdgeToEdgeRounding, ConfigurationData.Default.LengthUnit, true, checkForZero: true); ;
            form.SpacingTextEdit.Text = Utility.ConvertInternalLengthToString(preferences.OverlapDistance, ConfigurationData.Default.LengthUnit, true, checkForZero: true);
            form.EdgeToEdgeCheckEdit.Checked = preferences.SelectedSpacingType == SpacingType.EDGE_TO_EDGE;
            form.DynamicSpacingCheckEdit.Checked = preferences.SelectedSpacingType == SpacingType.DYNAMIC;
            form.CommonSpacingCheckEdit.Checked = preferences.SelectedSpacingType == SpacingType.COMMON_DISTANCE;
            // Continuous alignment is a static flag rather than a member of the preferences
            // instance, so it is read and written separately.
            form.ContinuousAlignmentCheckEdit.Checked = AlignmentAndSpacingPreferences.ContinuousAlignmentActive;

            // A cancelled dialog returns here, before anything is written.
            if (form.ShowDialog() != DialogResult.OK)
            { return false;}

            preferences.ElevationAlignmentActive = form.ElevationAlignmentCheckEdit.Checked;
            // Anything other than top maps to bottom, so a form with neither radio checked saves
            // ALIGN_BOTTOM.
            preferences.SelectedAlignmentType = form.AlignToTopCheckEdit.Checked ? AlignmentType.ALIGN_TOP : AlignmentType.ALIGN_BOTTOM;
            // Checked in a fixed order with SELECT_FIRST_CONDUIT as the fallback; for example,
            // only the offset radio checked falls through all three tests to SELECT_FIRST_CONDUIT.
            preferences.AlignmentBasis = (form.SelectConduitForAlignmentCheckEdit.Checked ? AlignmentBasis.SELECT_CONDUIT
                : form.AlignToEdgeCheckEdit.Checked ? AlignmentBasis.EDGE_CONDUIT
                : form.ReferencePlaneCheckEdit.Checked ? AlignmentBasis.REFERENCE_PLANE
                : AlignmentBasis.SELECT_FIRST_CONDUIT);
            preferences.ConduitSpacingActive = form.ConduitSpacingCheckEdit.Checked;
            // Dynamic wins over edge-to-edge, and COMMON_DISTANCE is the fallback when neither is
            // checked.
            preferences.SelectedSpacingType = (form.DynamicSpacingCheckEdit.Checked ? SpacingType.DYNAMIC
                : form.EdgeToEdgeCheckEdit.Checked ? SpacingType.EDGE_TO_EDGE
                : SpacingType.COMMON_DISTANCE);

            // Every length is converted and stored whatever spacing mode is chosen, so fields for
            // inactive modes are saved as well.
            preferences.CenterToCenterRounding = GetInternalLength(form.CenterToCenterRoundingComboBoxEdit);
            preferences.CenterToCenterPaddingValue = GetInternalLength(form.CenterToCenterPaddingTextEdit);

            preferences.EdgeToEdgeDistance = GetInternalLength(form.EdgeToEdgeGapTextEdit);
            preferences.EdgeToEdgeRounding = GetInternalLength(form.EdgeToEdgeRoundingComboBoxEdit);

            preferences.OverlapDistance = GetInternalLength(form.SpacingTextEdit);
            preferences.Offset = GetInternalLength(form.OffsetTextEdit);

            // The instance is saved first, then assigned back to Current, and only then is the
            // static continuous flag set.
            preferences.Save(LengthUnit.DEFAULT);
            AlignmentAndSpacingPreferences.Current = preferences;
            AlignmentAndSpacingPreferences.ContinuousAlignmentActive = form.ContinuousAlignmentCheckEdit.Checked;
            return true;
        }

        protected override SelectionConfigurationFeatures? SelectionFeatures => SelectionConfigurationFeatures.Spacing;

        /// <summary>
        /// Validation runs only for an OK close. Each check applies only to the spacing mode that
        /// is checked, and all messages are gathered into one warning. Setting e.Cancel keeps the
        /// form open, so ShowDialog returns only with valid values or a non-OK result.
        /// </summary>
        private void OnEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {return;}

            List<string> validationMessages = new List<string>();

            // Dynamic spacing accepts zero rounding and padding and rejects only negatives; for
            // example, a padding that converts to -1 adds one InvalidValueMessage.
            if (DynamicSpacingCheckEdit.Checked)
            {
                if (GetInternalLength(CenterToCenterRoundingComboBoxEdit) < 0.0)
                {validationMessages.Add(string.Format(Properties.Resources.InvalidValueMessage, CenterToCenterRoundingLabelControl.Text));}

                if (GetInternalLength(CenterToCenterPaddingTextEdit) < 0.0)
                { validationMessages.Add(string.Format(Properties.Resources.InvalidValueMessage, CenterToCenterPaddingLabelControl.Text)); }
            }

            // The gap must be strictly positive, but rounding may be zero.
            if (EdgeToEdgeCheckEdit.Checked)
            {
                if (GetInternalLength(EdgeToEdgeGapTextEdit) <= 0.0)
                { validationMessages.Add(string.Format(Properties.Resources.MinimumGapMessage, EdgeToEdgeGapLabelControl.Text)); }

                if (GetInternalLength(EdgeToEdgeRoundingComboBoxEdit) < 0.0)
                { validationMessages.Add(string.Format(Properties.Resources.InvalidValueMessage, EdgeToEdgeRoundingLabelControl.Text)); }
            }

            // Common spacing needs a strictly positive distance, with the same minimum-gap message
            // as the edge-to-edge gap.
            if (CommonSpacingCheckEdit.Checked)
            {
                if (GetInternalLength(SpacingTextEdit) <= 0.0)
                { validationMessages.Add(string.Format(Properties.Resources.MinimumGapMessage, SpacingLabelControl.Text)); }
            }

            if (validationMessages.Any())
            {
                RevitUtil.Warn(string.Join(Environment.NewLine, validationMessages), MessageBoxIcon.Warning);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Reads the Text of any control, text edit or combo box alike, and converts it with the
        /// default configuration length unit.
        /// </summary>
        private static double GetInternalLength(System.Windows.Forms.Control control)
        {
            return Utility.ConvertStringToInternalLength(control.Text, ConfigurationData.Default.LengthUnit, true);
        }

        #region EventHandlers and supporting methods
        /// <summary>
        /// Disposes the designer container, which owns the tooltip controller, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {components.Dispose();}
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the control tree between BeginInit/SuspendLayout and EndInit/ResumeLayout so
        /// layout is computed once. The four alignment-target radios share RadioGroupIndex 1, which
        /// makes them mutually exclusive. The two rounding combos disable text editing, so their
        /// values can only be picked from the list, and labels and editors share
        /// DefaultToolTipController.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlignmentSettingsDialog));
            DefaultToolTipController = new DevExpress.Utils.ToolTipController(components);
            EdgeToEdgeGapLabelControl = new LabelControl();
            EdgeToEdgeGroupControl = new GroupControl();
            EdgeToEdgeRoundingLabelControl = new LabelControl();
            EdgeToEdgeRoundingComboBoxEdit = new ComboBoxEdit();
            EdgeToEdgeCheckEdit = new CheckEdit();
            EdgeToEdgeGapTextEdit = new TextEdit();
            ConduitSpacingGroupControl = new GroupControl();
            CommonSpacingGroupControl = new GroupControl();
            SpacingTextEdit = new TextEdit();
            SpacingLabelControl = new LabelControl();
            CommonSpacingCheckEdit = new CheckEdit();
            ConduitSpacingCheckEdit = new CheckEdit();
            CenterToCenterGroupControl = new GroupControl();
            OpenConfigButton = new SimpleButton();
            DynamicSpacingCheckEdit = new CheckEdit();
            CenterToCenterRoundingLabelControl = new LabelControl();
            CenterToCenterRoundingComboBoxEdit = new ComboBoxEdit();
            CenterToCenterPaddingLabelControl = new LabelControl();
            CenterToCenterPaddingTextEdit = new TextEdit();
            ElevationAlignmentGroupControl = new GroupControl();
            AlignmentTargetGroupControl = new GroupControl();
            OffsetTextEdit = new TextEdit();
            OffsetCheckEdit = new CheckEdit();
            ReferencePlaneCheckEdit = new CheckEdit();
            AlignToEdgeCheckEdit = new CheckEdit();
            SelectConduitForAlignmentCheckEdit = new CheckEdit();
            AlignmentTypeGroupControl = new GroupControl();
            AlignToTopCheckEdit = new CheckEdit();
            AlignToBottomCheckEdit = new CheckEdit();
            ElevationAlignmentCheckEdit = new CheckEdit();
            ConfigurationFormAction = new ConfigurationFormAction();
            ContinuousAlignmentCheckEdit = new CheckEdit();
            ((System.ComponentModel.ISupportInitialize)EdgeToEdgeGroupControl).BeginInit();
            EdgeToEdgeGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)EdgeToEdgeRoundingComboBoxEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)EdgeToEdgeCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)EdgeToEdgeGapTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ConduitSpacingGroupControl).BeginInit();
            ConduitSpacingGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)CommonSpacingGroupControl).BeginInit();
            CommonSpacingGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)SpacingTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CommonSpacingCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ConduitSpacingCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CenterToCenterGroupControl).BeginInit();
            CenterToCenterGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DynamicSpacingCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CenterToCenterRoundingComboBoxEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CenterToCenterPaddingTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ElevationAlignmentGroupControl).BeginInit();
            ElevationAlignmentGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)AlignmentTargetGroupControl).BeginInit();
            AlignmentTargetGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)OffsetTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)OffsetCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ReferencePlaneCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)AlignToEdgeCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SelectConduitForAlignmentCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)AlignmentTypeGroupControl).BeginInit();
            AlignmentTypeGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)AlignToTopCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)AlignToBottomCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ElevationAlignmentCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ContinuousAlignmentCheckEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // EdgeToEdgeGapLabelControl
            // 
            resources.ApplyResources(EdgeToEdgeGapLabelControl, "EdgeToEdgeGapLabelControl");
            EdgeToEdgeGapLabelControl.Name = "EdgeToEdgeGapLabelControl";
            EdgeToEdgeGapLabelControl.ToolTipController = DefaultToolTipController;
            // 
            // EdgeToEdgeGroupControl
            // 
            EdgeToEdgeGroupControl.Controls.Add(EdgeToEdgeRoundingLabelControl);
            EdgeToEdgeGroupControl.Controls.Add(EdgeToEdgeRoundingComboBoxEdit);
            EdgeToEdgeGroupControl.Controls.Add(EdgeToEdgeCheckEdit);
            EdgeToEdgeGroupControl.Controls.Add(EdgeToEdgeGapLabelControl);
            EdgeToEdgeGroupControl.Controls.Add(EdgeToEdgeGapTextEdit);
            resources.ApplyResources(EdgeToEdgeGroupControl, "EdgeToEdgeGroupControl");
            EdgeToEdgeGroupControl.Name = "EdgeToEdgeGroupControl";
            // 
            // EdgeToEdgeRoundingLabelControl
            // 
            resources.ApplyResources(EdgeToEdgeRoundingLabelControl, "EdgeToEdgeRoundingLabelControl");
            EdgeToEdgeRoundingLabelControl.Name = "EdgeToEdgeRoundingLabelControl";
            EdgeToEdgeRoundingLabelControl.ToolTipController = DefaultToolTipController;
            // 
            // EdgeToEdgeRoundingComboBoxEdit
            // 
            resources.ApplyResources(EdgeToEdgeRoundingComboBoxEdit, "EdgeToEdgeRoundingComboBoxEdit");
            EdgeToEdgeRoundingComboBoxEdit.Name = "EdgeToEdgeRoundingComboBoxEdit";
            EdgeToEdgeRoundingComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            EdgeToEdgeRoundingComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            EdgeToEdgeRoundingComboBoxEdit.ToolTipController = DefaultToolTipController;
            // 
            // EdgeToEdgeCheckEdit
            // 
            resources.ApplyResources(EdgeToEdgeCheckEdit, "EdgeToEdgeCheckEdit");
            EdgeToEdgeCheckEdit.Name = "EdgeToEdgeCheckEdit";
            EdgeToEdgeCheckEdit.Properties.AutoWidth = true;
            EdgeToEdgeCheckEdit.Properties.Caption = "Align edge-to-edge";
            EdgeToEdgeCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            // 
            // EdgeToEdgeGapTextEdit
            // 
            resources.ApplyResources(EdgeToEdgeGapTextEdit, "EdgeToEdgeGapTextEdit");
            EdgeToEdgeGapTextEdit.Name = "EdgeToEdgeGapTextEdit";
            EdgeToEdgeGapTextEdit.ToolTipController = DefaultToolTipController;
            // 
            // ConduitSpacingGroupControl
            // 
            resources.ApplyResources(ConduitSpacingGroupControl, "ConduitSpacingGroupControl");
            ConduitSpacingGroupControl.Controls.Add(CommonSpacingGroupControl);
            ConduitSpacingGroupControl.Controls.Add(ConduitSpacingCheckEdit);
            ConduitSpacingGroupControl.Controls.Add(EdgeToEdgeGroupControl);
            ConduitSpacingGroupControl.Controls.Add(CenterToCenterGroupControl);
            ConduitSpacingGroupControl.Name = "ConduitSpacingGroupControl";
            // 
            // CommonSpacingGroupControl
            // 
            CommonSpacingGroupControl.Controls.Add(SpacingTextEdit);
            CommonSpacingGroupControl.Controls.Add(SpacingLabelControl);
            CommonSpacingGroupControl.Controls.Add(CommonSpacingCheckEdit);
            resources.ApplyResources(CommonSpacingGroupControl, "CommonSpacingGroupControl");
            CommonSpacingGroupControl.Name = "CommonSpacingGroupControl";
            // 
            // SpacingTextEdit
            // 
            resources.ApplyResources(SpacingTextEdit, "SpacingTextEdit");
            SpacingTextEdit.Name = "SpacingTextEdit";
            SpacingTextEdit.ToolTipController = DefaultToolTipController;
            // 
            // SpacingLabelControl
            // 
            resources.ApplyResources(SpacingLabelControl, "SpacingLabelControl");
            SpacingLabelControl.Name = "SpacingLabelControl";
            SpacingLabelControl.ToolTipController = DefaultToolTipController;
            // 
            // CommonSpacingCheckEdit
            // 
            resources.ApplyResources(CommonSpacingCheckEdit, "CommonSpacingCheckEdit");
            CommonSpacingCheckEdit.Name = "CommonSpacingCheckEdit";
            CommonSpacingCheckEdit.Properties.AutoWidth = true;
            CommonSpacingCheckEdit.Properties.Caption = "Align with common spacing";
            CommonSpacingCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            // 
            // ConduitSpacingCheckEdit
            // 
            resources.ApplyResources(ConduitSpacingCheckEdit, "ConduitSpacingCheckEdit");
            ConduitSpacingCheckEdit.Name = "ConduitSpacingCheckEdit";
            ConduitSpacingCheckEdit.Properties.AutoWidth = true;
            ConduitSpacingCheckEdit.Properties.Caption = "Conduit spacing during run alignment";
            ConduitSpacingCheckEdit.ToolTipController = DefaultToolTipController;
            // 
            // CenterToCenterGroupControl
            // 
            CenterToCenterGroupControl.Controls.Add(OpenConfigButton);
            CenterToCenterGroupControl.Controls.Add(DynamicSpacingCheckEdit);
            CenterToCenterGroupControl.Controls.Add(CenterToCenterRoundingLabelControl);
            CenterToCenterGroupControl.Controls.Add(CenterToCenterRoundingComboBoxEdit);
            CenterToCenterGroupControl.Controls.Add(CenterToCenterPaddingLabelControl);
            CenterToCenterGroupControl.Controls.Add(CenterToCenterPaddingTextEdit);
            resources.ApplyResources(CenterToCenterGroupControl, "CenterToCenterGroupControl");
            CenterToCenterGroupControl.Name = "CenterToCenterGroupControl";
            // 
            // OpenConfigButton
            // 
            resources.ApplyResources(OpenConfigButton, "OpenConfigButton");
            OpenConfigButton.Name = "OpenConfigButton";
            // 
            // DynamicSpacingCheckEdit
            // 
            resources.ApplyResources(DynamicSpacingCheckEdit, "DynamicSpacingCheckEdit");
            DynamicSpacingCheckEdit.Name = "DynamicSpacingCheckEdit";
            DynamicSpacingCheckEdit.Properties.AutoWidth = true;
            DynamicSpacingCheckEdit.Properties.Caption = "Dynamic spacing";
            DynamicSpacingCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            // 
            // CenterToCenterRoundingLabelControl
            // 
            resources.ApplyResources(CenterToCenterRoundingLabelControl, "CenterToCenterRoundingLabelControl");
            CenterToCenterRoundingLabelControl.Name = "CenterToCenterRoundingLabelControl";
            CenterToCenterRoundingLabelControl.ToolTipController = DefaultToolTipController;
            // 
            // CenterToCenterRoundingComboBoxEdit
            // 
            resources.ApplyResources(CenterToCenterRoundingComboBoxEdit, "CenterToCenterRoundingComboBoxEdit");
            CenterToCenterRoundingComboBoxEdit.Name = "CenterToCenterRoundingComboBoxEdit";
            CenterToCenterRoundingComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            CenterToCenterRoundingComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            CenterToCenterRoundingComboBoxEdit.ToolTipController = DefaultToolTipController;
            // 
            // CenterToCenterPaddingLabelControl
            // 
            resources.ApplyResources(CenterToCenterPaddingLabelControl, "CenterToCenterPaddingLabelControl");
            CenterToCenterPaddingLabelControl.Name = "CenterToCenterPaddingLabelControl";
            CenterToCenterPaddingLabelControl.ToolTipController = DefaultToolTipController;
            // 
            // CenterToCenterPaddingTextEdit
            // 
            resources.ApplyResources(CenterToCenterPaddingTextEdit, "CenterToCenterPaddingTextEdit");
            CenterToCenterPaddingTextEdit.Name = "CenterToCenterPaddingTextEdit";
            CenterToCenterPaddingTextEdit.ToolTipController = DefaultToolTipController;
            // 
            // ElevationAlignmentGroupControl
            // 
            resources.ApplyResources(ElevationAlignmentGroupControl, "ElevationAlignmentGroupControl");
            ElevationAlignmentGroupControl.Controls.Add(AlignmentTargetGroupControl);
            ElevationAlignmentGroupControl.Controls.Add(AlignmentTypeGroupControl);
            ElevationAlignmentGroupControl.Controls.Add(ElevationAlignmentCheckEdit);
            ElevationAlignmentGroupControl.Name = "ElevationAlignmentGroupControl";
            // 
            // AlignmentTargetGroupControl
            // 
            AlignmentTargetGroupControl.Controls.Add(OffsetTextEdit);
            AlignmentTargetGroupControl.Controls.Add(OffsetCheckEdit);
            AlignmentTargetGroupControl.Controls.Add(ReferencePlaneCheckEdit);
            AlignmentTargetGroupControl.Controls.Add(AlignToEdgeCheckEdit);
            AlignmentTargetGroupControl.Controls.Add(SelectConduitForAlignmentCheckEdit);
            resources.ApplyResources(AlignmentTargetGroupControl, "AlignmentTargetGroupControl");
            AlignmentTargetGroupControl.Name = "AlignmentTargetGroupControl";
            // 
            // OffsetTextEdit
            // 
            resources.ApplyResources(OffsetTextEdit, "OffsetTextEdit");
            OffsetTextEdit.Name = "OffsetTextEdit";
            OffsetTextEdit.ToolTipController = DefaultToolTipController;
            // 
            // OffsetCheckEdit
            // 
            resources.ApplyResources(OffsetCheckEdit, "OffsetCheckEdit");
            OffsetCheckEdit.Name = "OffsetCheckEdit";
            OffsetCheckEdit.Properties.AutoWidth = true;
            OffsetCheckEdit.Properties.Caption = "Offset to selection:";
            OffsetCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            OffsetCheckEdit.Properties.RadioGroupIndex = 1;
            OffsetCheckEdit.TabStop = false;
            OffsetCheckEdit.ToolTipController = DefaultToolTipController;
            // 
            // ReferencePlaneCheckEdit
            // 
            resources.ApplyResources(ReferencePlaneCheckEdit, "ReferencePlaneCheckEdit");
            ReferencePlaneCheckEdit.Name = "ReferencePlaneCheckEdit";
            ReferencePlaneCheckEdit.Properties.AutoWidth = true;
            ReferencePlaneCheckEdit.Properties.Caption = "Align to reference plane";
            ReferencePlaneCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            ReferencePlaneCheckEdit.Properties.RadioGroupIndex = 1;
            ReferencePlaneCheckEdit.TabStop = false;
            ReferencePlaneCheckEdit.ToolTipController = DefaultToolTipController;
            // 
            // AlignToEdgeCheckEdit
            // 
            resources.ApplyResources(AlignToEdgeCheckEdit, "AlignToEdgeCheckEdit");
            AlignToEdgeCheckEdit.Name = "AlignToEdgeCheckEdit";
            AlignToEdgeCheckEdit.Properties.AutoWidth = true;
            AlignToEdgeCheckEdit.Properties.Caption = "Align to edge of selection";
            AlignToEdgeCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            AlignToEdgeCheckEdit.Properties.RadioGroupIndex = 1;
            AlignToEdgeCheckEdit.TabStop = false;
            AlignToEdgeCheckEdit.ToolTipController = DefaultToolTipController;
            // 
            // SelectConduitForAlignmentCheckEdit
            // 
            resources.ApplyResources(SelectConduitForAlignmentCheckEdit, "SelectConduitForAlignmentCheckEdit");
            SelectConduitForAlignmentCheckEdit.Name = "SelectConduitForAlignmentCheckEdit";
            SelectConduitForAlignmentCheckEdit.Properties.AutoWidth = true;
            SelectConduitForAlignmentCheckEdit.Properties.Caption = "Select conduit for alignment";
            SelectConduitForAlignmentCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            SelectConduitForAlignmentCheckEdit.Properties.RadioGroupIndex = 1;
            SelectConduitForAlignmentCheckEdit.TabStop = false;
            SelectConduitForAlignmentCheckEdit.ToolTipController = DefaultToolTipController;
            // 
            // AlignmentTypeGroupControl
            // 
            AlignmentTypeGroupControl.Controls.Add(AlignToTopCheckEdit);
            AlignmentTypeGroupControl.Controls.Add(AlignToBottomCheckEdit);
            resources.ApplyResources(AlignmentTypeGroupControl, "AlignmentTypeGroupControl");
            AlignmentTypeGroupControl.Name = "AlignmentTypeGroupControl";
            // 
            // AlignToTopCheckEdit
            // 
            resources.ApplyResources(AlignToTopCheckEdit, "AlignToTopCheckEdit");
            AlignToTopCheckEdit.Name = "AlignToTopCheckEdit";
            AlignToTopCheckEdit.Properties.AutoWidth = true;
            AlignToTopCheckEdit.Properties.Caption = "Align to top";
            AlignToTopCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            // 
            // AlignToBottomCheckEdit
            // 
            resources.ApplyResources(AlignToBottomCheckEdit, "AlignToBottomCheckEdit");
            AlignToBottomCheckEdit.Name = "AlignToBottomCheckEdit";
            AlignToBottomCheckEdit.Properties.AutoWidth = true;
            AlignToBottomCheckEdit.Properties.Caption = "Align to bottom";
            AlignToBottomCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            // 
            // ElevationAlignmentCheckEdit
            // 
            resources.ApplyResources(ElevationAlignmentCheckEdit, "ElevationAlignmentCheckEdit");
            ElevationAlignmentCheckEdit.Name = "ElevationAlignmentCheckEdit";
            ElevationAlignmentCheckEdit.Properties.AutoWidth = true;
            ElevationAlignmentCheckEdit.Properties.Caption = "Elevation alignment during run alignment";
            ElevationAlignmentCheckEdit.ToolTipController = DefaultToolTipController;
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.ShowApplicationConfiguration = false;
            ConfigurationFormAction.ShowDocumentConfiguration = false;
            ConfigurationFormAction.ShowGlobalConfiguration = false;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.ShowSelectionConfiguration = true;
            ConfigurationFormAction.ShowViewConfiguration = false;
            // 
            // ContinuousAlignmentCheckEdit
            // 
            resources.ApplyResources(ContinuousAlignmentCheckEdit, "ContinuousAlignmentCheckEdit");
            ContinuousAlignmentCheckEdit.Name = "ContinuousAlignmentCheckEdit";
            ContinuousAlignmentCheckEdit.Properties.Caption = "Continuous Run Alignment";
            // 
            // AlignmentSettingsDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Controls.Add(ContinuousAlignmentCheckEdit);
            Controls.Add(ElevationAlignmentGroupControl);
            Controls.Add(ConduitSpacingGroupControl);
            Controls.Add(ConfigurationFormAction);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AlignmentSettingsDialog";
            ((System.ComponentModel.ISupportInitialize)EdgeToEdgeGroupControl).EndInit();
            EdgeToEdgeGroupControl.ResumeLayout(false);
            EdgeToEdgeGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)EdgeToEdgeRoundingComboBoxEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)EdgeToEdgeCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)EdgeToEdgeGapTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ConduitSpacingGroupControl).EndInit();
            ConduitSpacingGroupControl.ResumeLayout(false);
            ConduitSpacingGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)CommonSpacingGroupControl).EndInit();
            CommonSpacingGroupControl.ResumeLayout(false);
            CommonSpacingGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)SpacingTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)CommonSpacingCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ConduitSpacingCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)CenterToCenterGroupControl).EndInit();
            CenterToCenterGroupControl.ResumeLayout(false);
            CenterToCenterGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)DynamicSpacingCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)CenterToCenterRoundingComboBoxEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)CenterToCenterPaddingTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ElevationAlignmentGroupControl).EndInit();
            ElevationAlignmentGroupControl.ResumeLayout(false);
            ElevationAlignmentGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)AlignmentTargetGroupControl).EndInit();
            AlignmentTargetGroupControl.ResumeLayout(false);
            AlignmentTargetGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)OffsetTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)OffsetCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ReferencePlaneCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)AlignToEdgeCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)SelectConduitForAlignmentCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)AlignmentTypeGroupControl).EndInit();
            AlignmentTypeGroupControl.ResumeLayout(false);
            AlignmentTypeGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)AlignToTopCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)AlignToBottomCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ElevationAlignmentCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ContinuousAlignmentCheckEdit.Properties).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Each tooltip helper passes the target control, the shared controller, a source control
        /// and format arguments to ControlBinder.ApplyToolTip; this one formats with the offset
        /// radio's caption.
        /// </summary>
        private void SetOffsetToolTip(BaseControl control)
        {
            ControlBinder.ApplyToolTip(control, DefaultToolTipController, OffsetCheckEdit, new[] { OffsetCheckEdit.Text });
        }

        private void SetEdgeToEdgeGapToolTip(BaseControl control)
        {
            ControlBinder.ApplyToolTip(control, DefaultToolTipController, EdgeToEdgeGapLabelControl, Array.Empty<string>());
        }

        /// <summary>
        /// Unlike the other helpers, the control itself is the tooltip source, formatted with the
        /// edge-to-edge radio's caption.
        /// </summary>
        private void SetEdgeToEdgeToolTip(BaseControl control)
        {
            ControlBinder.ApplyToolTip(control, DefaultToolTipController, control, new[] { EdgeToEdgeCheckEdit.Text });
        }

        private void SetSpacingToolTip(BaseControl control)
        {
            ControlBinder.ApplyToolTip(control, DefaultToolTipController, SpacingLabelControl, Array.Empty<string>());
        }

        private void SetCenterToCenterRoundingToolTip(BaseControl control)
        {
            ControlBinder.ApplyToolTip(control, DefaultToolTipController, CenterToCenterRoundingLabelControl, Array.Empty<string>());
        }

        private void SetCenterToCenterPaddingToolTip(BaseControl control)
        {
            ControlBinder.ApplyToolTip(control, DefaultToolTipController, CenterToCenterPaddingLabelControl, Array.Empty<string>());
        }

        /// <summary>
        /// The offset field can only be edited while its radio is checked, because the offset
        /// applies only to that alignment basis.
        /// </summary>
        private void OffsetCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            OffsetTextEdit.Enabled = OffsetCheckEdit.Checked;
        }

        /// <summary>
        /// Rewrites the typed gap in the formatted length style when focus leaves; it never sets
        /// e.Cancel, so it does not block leaving the field.
        /// </summary>
        private void EdgeToEdgeGapTextEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            EdgeToEdgeGapTextEdit.Text = Utility.ConvertInternalLengthToString(EdgeToEdgeGapTextEdit.Text, ConfigurationData.Default.LengthUnit, true, checkForZero: true);
        }
        #endregion
    }
}

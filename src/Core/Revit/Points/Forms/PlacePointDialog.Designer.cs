using System.Globalization;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace alleBex.Core.Revit.Points.Forms
{
    internal sealed partial class PlacePointDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.Utils.ToolTipController DefaultToolTipController;
        private DevExpress.XtraEditors.LabelControl HostLabelControl;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.LabelControl DescriptionLabel;
        private DevExpress.XtraEditors.LabelControl StartingPointNumberLabelControl;
        private DevExpress.XtraEditors.ComboBoxEdit FamilyTypeComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl FamilyTypeLabelControl;
        private DevExpress.XtraEditors.GroupControl PointInformationGroupControl;
        private DevExpress.XtraEditors.TextEdit LayerTextEdit;
        private DevExpress.XtraEditors.LabelControl LayerLabelControl;
        private DevExpress.XtraEditors.GroupControl PointPlacementGroupControl;
        private System.Windows.Forms.CheckBox NorthCheckBox;
        private DevExpress.XtraEditors.LabelControl OffsetValueLabelControl;
        private DevExpress.XtraEditors.TextEdit OffsetValueTextEdit;
        private System.Windows.Forms.CheckBox SouthCheckBox;
        private System.Windows.Forms.CheckBox EastCheckBox;
        private System.Windows.Forms.CheckBox WestCheckBox;
        private DevExpress.XtraEditors.LabelControl NumberSkipNoticeLabelControl;
        private ExportItem DescriptionDynamicNameTextEdit;
        private DevExpress.XtraEditors.TextEdit DescriptionTextEdit;
        private DevExpress.XtraEditors.GroupControl GridPointGroupControl;
        private DevExpress.XtraEditors.CheckEdit SinglePointCheckEdit;
        private DevExpress.XtraEditors.CheckEdit GridPointCheckEdit;
        private DevExpress.XtraEditors.PictureEdit GridLinePictureEdit;
        private ExportItem StartingPointNumberTextEdit;

        private PlacePointDialog(string familyTypeName)
        {
            InitializeComponent();

            ControlBindings.ArrangeCheckEdits(new[] {SinglePointCheckEdit, GridPointCheckEdit}, null);
            ControlBindings.RaiseCheckedChanged(GridPointCheckEdit);

            SequenceHelpers.ForEach(new BaseControl[] {FamilyTypeLabelControl, FamilyTypeComboBoxEdit},
                control => ControlBindings.SetFormattedToolTip(control, DefaultToolTipController,
                    FamilyTypeComboBoxEdit, new[] {PointUtilities.PointFamilyName}));

            SequenceHelpers.ForEach(
                new BaseControl[] {StartingPointNumberLabelControl, StartingPointNumberTextEdit},
                control => ControlBindings.SetFormattedToolTip(control, DefaultToolTipController,
                    StartingPointNumberTextEdit, System.Array.Empty<string>()));

            SequenceHelpers.ForEach(new BaseControl[] {LayerLabelControl, LayerTextEdit},
                control => ControlBindings.SetFormattedToolTip(control, DefaultToolTipController,
                    LayerTextEdit, System.Array.Empty<string>()));

            SequenceHelpers.ForEach(
                new BaseControl[] {DescriptionLabel, DescriptionTextEdit, DescriptionDynamicNameTextEdit},
                control => ControlBindings.SetFormattedToolTip(control, DefaultToolTipController,
                    DescriptionTextEdit, System.Array.Empty<string>()));

            SequenceHelpers.ForEach(new BaseControl[] {OffsetValueLabelControl, OffsetValueTextEdit},
                control => ControlBindings.SetFormattedToolTip(control, DefaultToolTipController,
                    OffsetValueTextEdit, System.Array.Empty<string>()));

            if (PointUtilities.FindFamilySymbol(ActiveDocumentContext.ActiveDocument, familyTypeName,
                    out string _) is {} familySymbol)
            {
                Sequences.AddRange(StartingPointNumberTextEdit.Items.ExcludedValues,
                    PointUtilities.GetPointNames(familySymbol));
            }

            Validator.Validate(FamilyTypeComboBoxEdit, FamilyTypeLabelControl);

            Validator.Validate(StartingPointNumberTextEdit, null)
                .Rule(LookupTextEditText, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning);

            Validator.Validate(OffsetValueTextEdit, null)
                .IsNumber(true, OffsetValueLabelControl.Text)
                .When(IsCompleteView);

            Validator.Rule(DescriptionLabelText);
        }

        public static ItemSpec ShowPlacementDialog(CommandBase2 command,
            PointGenerationData generationData, Autodesk.Revit.DB.FamilyInstance existingPoint)
        {
            using var dialog = new PlacePointDialog(generationData.FamilyName);

            dialog.Text = command.Title;
            ControlBindings.ShowForm(dialog, command, true);

            dialog.StartingPointNumberTextEdit.Text = generationData.StartingPointNumber.ToString();

            var values = PointUtilities.GetFamilyTypeNames();
            dialog.FamilyTypeComboBoxEdit.Properties.Items.AddRange(values);

            dialog.FamilyTypeComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            dialog.FamilyTypeComboBoxEdit.Text = generationData.FamilyName;
            dialog.LayerTextEdit.Text = generationData.LayerName;
            dialog.DescriptionTextEdit.Text = generationData.Description;
            dialog.DescriptionDynamicNameTextEdit.Text = generationData.Description;

            if (existingPoint == null)
            {
                dialog.HostLabelControl.Visible = false;
                dialog.SinglePointCheckEdit.Checked = true;
                dialog.DescriptionDynamicNameTextEdit.Visible = false;
            }
            else
            {
                dialog.HostLabelControl.Text = string.Format(CultureInfo.CurrentCulture, "Host: {0}",
                    existingPoint.Host.Name);

                dialog.Size = new System.Drawing.Size(
                    dialog.Size.Width - dialog.PointPlacementGroupControl.Size.Width,
                    dialog.Size.Height);

                dialog.Left = dialog.Right - dialog.Size.Width;

                dialog.PointPlacementGroupControl.Visible = false;
            }

            ControlBindings.SetupEditValueConversion(dialog.OffsetValueTextEdit.Properties,
                ActiveDocumentContext.ActiveDocument, UnitTypeMap.FromForgeTypeId(Autodesk.Revit.DB.SpecTypeId.Length));
            dialog.OffsetValueTextEdit.EditValue = 1.0;

            var names = (existingPoint is not null
                    ? PointUtilities.GetPointNames(existingPoint).OrderBy(e => e)
                    : Enumerable.Empty<string>())
                .ToArray();

            dialog.DescriptionLabel.Text = string.Format(
                names.Any() ? Strings.NameLabelFormat : Strings.DescriptionLabelFormat,
                dialog.DescriptionLabel.Text);

            if (names.Any())
            {
                dialog.DescriptionDynamicNameTextEdit.Items.AddRange(names);

                dialog.DescriptionTextEdit.Visible = false;
            }
            else
            {
                dialog.DescriptionDynamicNameTextEdit.Visible = false;
            }

            if (dialog.ShowDialog(ActiveDocumentContext.MainWindowHandle) != System.Windows.Forms.DialogResult.OK)
            {
                return null;
            }

            generationData.StartingPointNumber = dialog.StartingPointNumberTextEdit.Text;
            generationData.FamilyName = dialog.FamilyTypeComboBoxEdit.Text;
            generationData.Description =
                names.Any() ? dialog.DescriptionDynamicNameTextEdit.Text : dialog.DescriptionTextEdit.Text;
            generationData.LayerName = dialog.LayerTextEdit.Text;

            return new ItemSpec(existingPoint != null ? PointKind.SinglePoint : dialog.PlacementOption,
                dialog.PlacementDirections, (double) dialog.OffsetValueTextEdit.EditValue);
        }

        private PointKind PlacementOption =>
            SinglePointCheckEdit.Checked
                ? PointKind.SinglePoint
                : GridPointCheckEdit.Checked
                    ? PointKind.Grid
                    : PointKind.Undefined;

        private Direction PlacementDirections
        {
            get
            {
                if (PlacementOption != PointKind.Grid)
                {
                    return Direction.None;
                }

                var buffer = NorthCheckBox.Checked ? Direction.North : Direction.None;

                buffer |= SouthCheckBox.Checked ? Direction.South : Direction.None;
                buffer |= EastCheckBox.Checked ? Direction.East : Direction.None;
                buffer |= WestCheckBox.Checked ? Direction.West : Direction.None;

                return buffer;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PlacePointDialog));
            this.DefaultToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.HostLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.DescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.StartingPointNumberLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.FamilyTypeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.FamilyTypeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.PointInformationGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.DescriptionDynamicNameTextEdit = new ExportItem();
            this.LayerTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.LayerLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.DescriptionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.NumberSkipNoticeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.PointPlacementGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.GridPointGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.GridPointCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.OffsetValueLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.OffsetValueTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.SouthCheckBox = new System.Windows.Forms.CheckBox();
            this.NorthCheckBox = new System.Windows.Forms.CheckBox();
            this.EastCheckBox = new System.Windows.Forms.CheckBox();
            this.WestCheckBox = new System.Windows.Forms.CheckBox();
            this.GridLinePictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.SinglePointCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.StartingPointNumberTextEdit = new ExportItem();
            ((System.ComponentModel.ISupportInitialize) (this.FamilyTypeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.PointInformationGroupControl)).BeginInit();
            this.PointInformationGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.DescriptionDynamicNameTextEdit.Items)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.LayerTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.DescriptionTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.PointPlacementGroupControl)).BeginInit();
            this.PointPlacementGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.GridPointGroupControl)).BeginInit();
            this.GridPointGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.GridPointCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.OffsetValueTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.GridLinePictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.SinglePointCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.StartingPointNumberTextEdit.Items)).BeginInit();
            this.SuspendLayout();
            // 
            // HostLabelControl
            // 
            this.HostLabelControl.Appearance.FontStyleDelta = ((System.Drawing.FontStyle) (resources.GetObject("HostLabelControl.Appearance.FontStyleDelta")));
            this.HostLabelControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.HostLabelControl, "HostLabelControl");
            this.HostLabelControl.Name = "HostLabelControl";
            // 
            // DescriptionLabel
            // 
            resources.ApplyResources(this.DescriptionLabel, "DescriptionLabel");
            this.DescriptionLabel.Name = "DescriptionLabel";
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.AllowExport = true;
            this.ConfigurationFormAction.AllowImport = true;
            this.ConfigurationFormAction.AllowReset = true;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.ShowHelp = true;
            this.ConfigurationFormAction.ShowSettings = true;
            // 
            // StartingPointNumberLabelControl
            // 
            resources.ApplyResources(this.StartingPointNumberLabelControl, "StartingPointNumberLabelControl");
            this.StartingPointNumberLabelControl.Name = "StartingPointNumberLabelControl";
            // 
            // FamilyTypeComboBoxEdit
            // 
            resources.ApplyResources(this.FamilyTypeComboBoxEdit, "FamilyTypeComboBoxEdit");
            this.FamilyTypeComboBoxEdit.Name = "FamilyTypeComboBoxEdit";
            this.FamilyTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines) (resources.GetObject("FamilyTypeComboBoxEdit.Properties.Buttons"))))});
            // 
            // FamilyTypeLabelControl
            // 
            resources.ApplyResources(this.FamilyTypeLabelControl, "FamilyTypeLabelControl");
            this.FamilyTypeLabelControl.Name = "FamilyTypeLabelControl";
            // 
            // PointInformationGroupControl
            // 
            resources.ApplyResources(this.PointInformationGroupControl, "PointInformationGroupControl");
            this.PointInformationGroupControl.Controls.Add(this.StartingPointNumberTextEdit);
            this.PointInformationGroupControl.Controls.Add(this.DescriptionDynamicNameTextEdit);
            this.PointInformationGroupControl.Controls.Add(this.LayerTextEdit);
            this.PointInformationGroupControl.Controls.Add(this.LayerLabelControl);
            this.PointInformationGroupControl.Controls.Add(this.DescriptionTextEdit);
            this.PointInformationGroupControl.Controls.Add(this.StartingPointNumberLabelControl);
            this.PointInformationGroupControl.Controls.Add(this.DescriptionLabel);
            this.PointInformationGroupControl.Controls.Add(this.NumberSkipNoticeLabelControl);
            this.PointInformationGroupControl.Name = "PointInformationGroupControl";
            // 
            // DescriptionDynamicNameTextEdit
            // 
            resources.ApplyResources(this.DescriptionDynamicNameTextEdit, "DescriptionDynamicNameTextEdit");
            this.DescriptionDynamicNameTextEdit.Name = "DescriptionDynamicNameTextEdit";
            this.DescriptionDynamicNameTextEdit.Items.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines) (resources.GetObject("DescriptionDynamicNameTextEdit.Properties.Buttons"))))});
            // 
            // LayerTextEdit
            // 
            resources.ApplyResources(this.LayerTextEdit, "LayerTextEdit");
            this.LayerTextEdit.Name = "LayerTextEdit";
            // 
            // LayerLabelControl
            // 
            resources.ApplyResources(this.LayerLabelControl, "LayerLabelControl");
            this.LayerLabelControl.Name = "LayerLabelControl";
            // 
            // DescriptionTextEdit
            // 
            resources.ApplyResources(this.DescriptionTextEdit, "DescriptionTextEdit");
            this.DescriptionTextEdit.Name = "DescriptionTextEdit";
            // 
            // NumberSkipNoticeLabelControl
            // 
            resources.ApplyResources(this.NumberSkipNoticeLabelControl, "NumberSkipNoticeLabelControl");
            this.NumberSkipNoticeLabelControl.Name = "NumberSkipNoticeLabelControl";
            // 
            // PointPlacementGroupControl
            // 
            resources.ApplyResources(this.PointPlacementGroupControl, "PointPlacementGroupControl");
            this.PointPlacementGroupControl.Controls.Add(this.GridPointGroupControl);
            this.PointPlacementGroupControl.Controls.Add(this.SinglePointCheckEdit);
            this.PointPlacementGroupControl.Name = "PointPlacementGroupControl";
            // 
            // GridPointGroupControl
            // 
            resources.ApplyResources(this.GridPointGroupControl, "GridPointGroupControl");
            this.GridPointGroupControl.Controls.Add(this.GridPointCheckEdit);
            this.GridPointGroupControl.Controls.Add(this.OffsetValueLabelControl);
            this.GridPointGroupControl.Controls.Add(this.OffsetValueTextEdit);
            this.GridPointGroupControl.Controls.Add(this.SouthCheckBox);
            this.GridPointGroupControl.Controls.Add(this.NorthCheckBox);
            this.GridPointGroupControl.Controls.Add(this.EastCheckBox);
            this.GridPointGroupControl.Controls.Add(this.WestCheckBox);
            this.GridPointGroupControl.Controls.Add(this.GridLinePictureEdit);
            this.GridPointGroupControl.Name = "GridPointGroupControl";
            // 
            // GridPointCheckEdit
            // 
            resources.ApplyResources(this.GridPointCheckEdit, "GridPointCheckEdit");
            this.GridPointCheckEdit.Name = "GridPointCheckEdit";
            this.GridPointCheckEdit.Properties.AutoWidth = true;
            this.GridPointCheckEdit.Properties.Caption = resources.GetString("GridPointCheckEdit.Properties.Caption");
            this.GridPointCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            // 
            // OffsetValueLabelControl
            // 
            resources.ApplyResources(this.OffsetValueLabelControl, "OffsetValueLabelControl");
            this.OffsetValueLabelControl.Name = "OffsetValueLabelControl";
            // 
            // OffsetValueTextEdit
            // 
            resources.ApplyResources(this.OffsetValueTextEdit, "OffsetValueTextEdit");
            this.OffsetValueTextEdit.Name = "OffsetValueTextEdit";
            // 
            // SouthCheckBox
            // 
            resources.ApplyResources(this.SouthCheckBox, "SouthCheckBox");
            this.SouthCheckBox.Name = "SouthCheckBox";
            this.SouthCheckBox.UseVisualStyleBackColor = true;
            // 
            // NorthCheckBox
            // 
            resources.ApplyResources(this.NorthCheckBox, "NorthCheckBox");
            this.NorthCheckBox.Name = "NorthCheckBox";
            this.NorthCheckBox.UseVisualStyleBackColor = true;
            // 
            // EastCheckBox
            // 
            resources.ApplyResources(this.EastCheckBox, "EastCheckBox");
            this.EastCheckBox.Name = "EastCheckBox";
            this.EastCheckBox.UseVisualStyleBackColor = true;
            // 
            // WestCheckBox
            // 
            resources.ApplyResources(this.WestCheckBox, "WestCheckBox");
            this.WestCheckBox.Name = "WestCheckBox";
            this.WestCheckBox.UseVisualStyleBackColor = true;
            // 
            // GridLinePictureEdit
            // 
            resources.ApplyResources(this.GridLinePictureEdit, "GridLinePictureEdit");
            this.GridLinePictureEdit.Name = "GridLinePictureEdit";
            this.GridLinePictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.GridLinePictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.GridLinePictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.GridLinePictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            // 
            // SinglePointCheckEdit
            // 
            resources.ApplyResources(this.SinglePointCheckEdit, "SinglePointCheckEdit");
            this.SinglePointCheckEdit.Name = "SinglePointCheckEdit";
            this.SinglePointCheckEdit.Properties.AutoWidth = true;
            this.SinglePointCheckEdit.Properties.Caption = resources.GetString("SinglePointCheckEdit.Properties.Caption");
            this.SinglePointCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            // 
            // StartingPointNumberTextEdit
            // 
            resources.ApplyResources(this.StartingPointNumberTextEdit, "StartingPointNumberTextEdit");
            this.StartingPointNumberTextEdit.Name = "StartingPointNumberTextEdit";
            this.StartingPointNumberTextEdit.Items.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines) (resources.GetObject("StartingPointNumberTextEdit.Properties.Buttons"))))});
            this.StartingPointNumberTextEdit.Items.AutoComplete = false;
            this.StartingPointNumberTextEdit.Items.ImmediatePopup = true;
            this.StartingPointNumberTextEdit.Items.Sorted = true;
            this.StartingPointNumberTextEdit.Items.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // PlacePointDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PointPlacementGroupControl);
            this.Controls.Add(this.PointInformationGroupControl);
            this.Controls.Add(this.FamilyTypeLabelControl);
            this.Controls.Add(this.FamilyTypeComboBoxEdit);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Controls.Add(this.HostLabelControl);
            this.Name = "PlacePointDialog";
            ((System.ComponentModel.ISupportInitialize) (this.FamilyTypeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.PointInformationGroupControl)).EndInit();
            this.PointInformationGroupControl.ResumeLayout(false);
            this.PointInformationGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.DescriptionDynamicNameTextEdit.Items)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.LayerTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.DescriptionTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.PointPlacementGroupControl)).EndInit();
            this.PointPlacementGroupControl.ResumeLayout(false);
            this.PointPlacementGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.GridPointGroupControl)).EndInit();
            this.GridPointGroupControl.ResumeLayout(false);
            this.GridPointGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.GridPointCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.OffsetValueTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.GridLinePictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.SinglePointCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.StartingPointNumberTextEdit.Items)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

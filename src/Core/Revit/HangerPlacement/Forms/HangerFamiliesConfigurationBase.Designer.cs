namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    internal partial class HangerFamiliesConfigurationBase : ValidatableForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DefaultToolTipController = new DevExpress.Utils.ToolTipController(components);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HangerFamiliesConfigurationBase));
            ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            BarManager = new DevExpress.XtraBars.BarManager(components);
            ProfileBar = new DevExpress.XtraBars.Bar();
            NewProfileButtonItem = new DevExpress.XtraBars.BarButtonItem();
            RenameProfileButtonItem = new DevExpress.XtraBars.BarButtonItem();
            CopyProfileButtonItem = new DevExpress.XtraBars.BarButtonItem();
            DeleteProfileButtonItem = new DevExpress.XtraBars.BarButtonItem();
            ProfileBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ProfileGroupControl = new DevExpress.XtraEditors.GroupControl();
            TabControl = new DevExpress.XtraTab.XtraTabControl();
            PlacementTabPage = new DevExpress.XtraTab.XtraTabPage();
            CommonPlacementGroupControl = new DevExpress.XtraEditors.GroupControl();
            FromUnionTextEdit = new DevExpress.XtraEditors.TextEdit();
            FromUnionLabelControl = new DevExpress.XtraEditors.LabelControl();
            AlignToInsulationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            SpacingLabelControl = new DevExpress.XtraEditors.LabelControl();
            SpacingTextEdit = new DevExpress.XtraEditors.TextEdit();
            FromEndLabelControl = new DevExpress.XtraEditors.LabelControl();
            FromEndTextEdit = new DevExpress.XtraEditors.TextEdit();
            WidthRoundingComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            WidthRoundingLabelControl = new DevExpress.XtraEditors.LabelControl();
            HangerSelectionGroupControl = new DevExpress.XtraEditors.GroupControl();
            HangerSelectionRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            ProductOptionsTabPage = new DevExpress.XtraTab.XtraTabPage();
            FamilySettingsTabPage = new DevExpress.XtraTab.XtraTabPage();
            HardwareSizeGroupControl = new DevExpress.XtraEditors.GroupControl();
            HardwareSizeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            HangerTypeGroupControl = new DevExpress.XtraEditors.GroupControl();
            HangerAttachmentLabelControl = new DevExpress.XtraEditors.LabelControl();
            HangerTypeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            AutoDetectTypeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            HangerAttachmentLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            StrutConfigurationGroupControl = new DevExpress.XtraEditors.GroupControl();
            Tier1StrutTypeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            Tier2StrutTypeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            Tier3StrutTypeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            Tier4StrutTypeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            StrutBackToBackPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            StrutInvertedPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            StrutStandardPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            ContentPositionLabelControl = new DevExpress.XtraEditors.LabelControl();
            StrutSizeLabelControl = new DevExpress.XtraEditors.LabelControl();
            StrutTypeLabelControl = new DevExpress.XtraEditors.LabelControl();
            Tier4LabelControl = new DevExpress.XtraEditors.LabelControl();
            Tier3LabelControl = new DevExpress.XtraEditors.LabelControl();
            Tier2LabelControl = new DevExpress.XtraEditors.LabelControl();
            Tier1LabelControl = new DevExpress.XtraEditors.LabelControl();
            Tier4StrutSizeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            Tier3StrutSizeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            Tier2StrutSizeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            Tier1StrutSizeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            Tier1PositionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            Tier2PositionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            Tier3PositionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            Tier4PositionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            RodConfigurationGroupControl = new DevExpress.XtraEditors.GroupControl();
            UseBeamClampOnOffsetCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            BeamOffsetLabelControl = new DevExpress.XtraEditors.LabelControl();
            BeamOffsetTextEdit = new DevExpress.XtraEditors.TextEdit();
            GapDistanceLabelControl = new DevExpress.XtraEditors.LabelControl();
            GapDistanceTextEdit = new DevExpress.XtraEditors.TextEdit();
            CenterRodGroupControl = new DevExpress.XtraEditors.GroupControl();
            CenterRodMinWidthTextEdit = new DevExpress.XtraEditors.TextEdit();
            CenterRodMinWidthCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            CenterRodAllHangerCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            CenterRodNoneCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            CollisionDetectionTabPage = new DevExpress.XtraTab.XtraTabPage();
            HighlightClashesCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            CollisionAdjustmentGroupControl = new DevExpress.XtraEditors.GroupControl();
            OverrideDistanceFromEndCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            MaximumStrutLengthLabelControl = new DevExpress.XtraEditors.LabelControl();
            MaximumStrutLengthTextEdit = new DevExpress.XtraEditors.TextEdit();
            MaximumStretchLabelControl = new DevExpress.XtraEditors.LabelControl();
            MaximumStretchTextEdit = new DevExpress.XtraEditors.TextEdit();
            StretchIntervalLabelControl = new DevExpress.XtraEditors.LabelControl();
            StretchIntervalTextEdit = new DevExpress.XtraEditors.TextEdit();
            MaximumMovementLabelControl = new DevExpress.XtraEditors.LabelControl();
            MaximumMovementTextEdit = new DevExpress.XtraEditors.TextEdit();
            MovementIntervalLabelControl = new DevExpress.XtraEditors.LabelControl();
            CollisionPreferenceLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            CollisionPreferenceLabelControl = new DevExpress.XtraEditors.LabelControl();
            CollisionAdjustmentCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            MovementIntervalTextEdit = new DevExpress.XtraEditors.TextEdit();
            ToleranceComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            ToleranceLabelControl = new DevExpress.XtraEditors.LabelControl();
            ProfileComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            ClashSettingsGroupControl = new DevExpress.XtraEditors.GroupControl();
            ClashViewGroupControl = new DevExpress.XtraEditors.GroupControl();
            ClashViewComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            ClashColorGroupControl = new DevExpress.XtraEditors.GroupControl();
            ClashHighlightColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            ((System.ComponentModel.ISupportInitialize)BarManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ProfileGroupControl).BeginInit();
            ProfileGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)TabControl).BeginInit();
            TabControl.SuspendLayout();
            PlacementTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)CommonPlacementGroupControl).BeginInit();
            CommonPlacementGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)FromUnionTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)AlignToInsulationCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SpacingTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)FromEndTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)WidthRoundingComboBoxEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)HangerSelectionGroupControl).BeginInit();
            HangerSelectionGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)HangerSelectionRadioGroup.Properties).BeginInit();
            FamilySettingsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)HardwareSizeGroupControl).BeginInit();
            HardwareSizeGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)HardwareSizeLookUpEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)HangerTypeGroupControl).BeginInit();
            HangerTypeGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)HangerTypeLookUpEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)AutoDetectTypeCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)HangerAttachmentLookUpEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)StrutConfigurationGroupControl).BeginInit();
            StrutConfigurationGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Tier1StrutTypeRadioGroup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Tier2StrutTypeRadioGroup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Tier3StrutTypeRadioGroup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Tier4StrutTypeRadioGroup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)StrutBackToBackPictureEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)StrutInvertedPictureEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)StrutStandardPictureEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Tier4StrutSizeLookUpEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Tier3StrutSizeLookUpEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Tier2StrutSizeLookUpEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Tier1StrutSizeLookUpEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Tier1PositionLookUpEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Tier2PositionLookUpEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Tier3PositionLookUpEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Tier4PositionLookUpEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RodConfigurationGroupControl).BeginInit();
            RodConfigurationGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)UseBeamClampOnOffsetCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)BeamOffsetTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GapDistanceTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CenterRodGroupControl).BeginInit();
            CenterRodGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)CenterRodMinWidthTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CenterRodMinWidthCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CenterRodAllHangerCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CenterRodNoneCheckEdit.Properties).BeginInit();
            CollisionDetectionTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)HighlightClashesCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CollisionAdjustmentGroupControl).BeginInit();
            CollisionAdjustmentGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)OverrideDistanceFromEndCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)MaximumStrutLengthTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)MaximumStretchTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)StretchIntervalTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)MaximumMovementTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CollisionPreferenceLookUpEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CollisionAdjustmentCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)MovementIntervalTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ToleranceComboBoxEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ProfileComboBoxEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ClashSettingsGroupControl).BeginInit();
            ClashSettingsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ClashViewGroupControl).BeginInit();
            ClashViewGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ClashViewComboBoxEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ClashColorGroupControl).BeginInit();
            ClashColorGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ClashHighlightColorEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            // 
            // BarManager
            // 
            BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] { ProfileBar });
            BarManager.DockControls.Add(barDockControlTop);
            BarManager.DockControls.Add(barDockControlBottom);
            BarManager.DockControls.Add(barDockControlLeft);
            BarManager.DockControls.Add(barDockControlRight);
            BarManager.DockControls.Add(ProfileBarDockControl);
            BarManager.Form = this;
            BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] { NewProfileButtonItem, RenameProfileButtonItem, CopyProfileButtonItem, DeleteProfileButtonItem });
            BarManager.MaxItemId = 4;
            // 
            // ProfileBar
            // 
            ProfileBar.BarName = "Profile Menu";
            ProfileBar.DockCol = 0;
            ProfileBar.DockRow = 0;
            ProfileBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            ProfileBar.FloatLocation = new System.Drawing.Point(239, 353);
            ProfileBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(NewProfileButtonItem), new DevExpress.XtraBars.LinkPersistInfo(RenameProfileButtonItem), new DevExpress.XtraBars.LinkPersistInfo(CopyProfileButtonItem), new DevExpress.XtraBars.LinkPersistInfo(DeleteProfileButtonItem) });
            ProfileBar.StandaloneBarDockControl = ProfileBarDockControl;
            ProfileBar.Text = "Profile Menu";
            // 
            // NewProfileButtonItem
            // 
            NewProfileButtonItem.Caption = "New";
            NewProfileButtonItem.Id = 0;
            NewProfileButtonItem.Name = "NewProfileButtonItem";
            // 
            // RenameProfileButtonItem
            // 
            RenameProfileButtonItem.Caption = "Rename";
            RenameProfileButtonItem.Id = 1;
            RenameProfileButtonItem.Name = "RenameProfileButtonItem";
            // 
            // CopyProfileButtonItem
            // 
            CopyProfileButtonItem.Caption = "Copy";
            CopyProfileButtonItem.Id = 2;
            CopyProfileButtonItem.Name = "CopyProfileButtonItem";
            // 
            // DeleteProfileButtonItem
            // 
            DeleteProfileButtonItem.Caption = "Delete";
            DeleteProfileButtonItem.Id = 3;
            DeleteProfileButtonItem.Name = "DeleteProfileButtonItem";
            // 
            // ProfileBarDockControl
            // 
            ProfileBarDockControl.CausesValidation = false;
            ProfileBarDockControl.Dock = System.Windows.Forms.DockStyle.Top;
            ProfileBarDockControl.Location = new System.Drawing.Point(0, 0);
            ProfileBarDockControl.Manager = BarManager;
            ProfileBarDockControl.Name = "ProfileBarDockControl";
            ProfileBarDockControl.Size = new System.Drawing.Size(496, 28);
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = BarManager;
            barDockControlTop.Size = new System.Drawing.Size(496, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 1022);
            barDockControlBottom.Manager = BarManager;
            barDockControlBottom.Size = new System.Drawing.Size(496, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = BarManager;
            barDockControlLeft.Size = new System.Drawing.Size(0, 1022);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(496, 0);
            barDockControlRight.Manager = BarManager;
            barDockControlRight.Size = new System.Drawing.Size(0, 1022);
            // 
            // ProfileGroupControl
            // 
            ProfileGroupControl.Controls.Add(TabControl);
            ProfileGroupControl.Controls.Add(ProfileBarDockControl);
            ProfileGroupControl.Controls.Add(ProfileComboBoxEdit);
            ProfileGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            ProfileGroupControl.Location = new System.Drawing.Point(0, 0);
            ProfileGroupControl.Name = "ProfileGroupControl";
            ProfileGroupControl.Size = new System.Drawing.Size(496, 1022);
            ProfileGroupControl.TabIndex = 7;
            // 
            // TabControl
            // 
            TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            TabControl.Location = new System.Drawing.Point(2, 61);
            TabControl.Name = "TabControl";
            TabControl.SelectedTabPage = PlacementTabPage;
            TabControl.Size = new System.Drawing.Size(492, 959);
            TabControl.TabIndex = 0;
            TabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { PlacementTabPage, ProductOptionsTabPage, FamilySettingsTabPage, CollisionDetectionTabPage });
            // 
            // PlacementTabPage
            // 
            PlacementTabPage.Controls.Add(CommonPlacementGroupControl);
            PlacementTabPage.Controls.Add(HangerSelectionGroupControl);
            PlacementTabPage.Name = "PlacementTabPage";
            PlacementTabPage.Size = new System.Drawing.Size(486, 928);
            PlacementTabPage.Text = "Placement";
            // 
            // CommonPlacementGroupControl
            // 
            CommonPlacementGroupControl.Controls.Add(FromUnionTextEdit);
            CommonPlacementGroupControl.Controls.Add(FromUnionLabelControl);
            CommonPlacementGroupControl.Controls.Add(AlignToInsulationCheckEdit);
            CommonPlacementGroupControl.Controls.Add(SpacingLabelControl);
            CommonPlacementGroupControl.Controls.Add(SpacingTextEdit);
            CommonPlacementGroupControl.Controls.Add(FromEndLabelControl);
            CommonPlacementGroupControl.Controls.Add(FromEndTextEdit);
            CommonPlacementGroupControl.Controls.Add(WidthRoundingComboBoxEdit);
            CommonPlacementGroupControl.Controls.Add(WidthRoundingLabelControl);
            CommonPlacementGroupControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            CommonPlacementGroupControl.Location = new System.Drawing.Point(0, 750);
            CommonPlacementGroupControl.Name = "CommonPlacementGroupControl";
            CommonPlacementGroupControl.Size = new System.Drawing.Size(486, 178);
            CommonPlacementGroupControl.TabIndex = 1;
            CommonPlacementGroupControl.Text = "Common Placement";
            // 
            // FromUnionTextEdit
            // 
            FromUnionTextEdit.Location = new System.Drawing.Point(334, 140);
            FromUnionTextEdit.MenuManager = BarManager;
            FromUnionTextEdit.Name = "FromUnionTextEdit";
            FromUnionTextEdit.Size = new System.Drawing.Size(144, 24);
            FromUnionTextEdit.TabIndex = 8;
            // 
            // FromUnionLabelControl
            // 
            FromUnionLabelControl.Location = new System.Drawing.Point(334, 124);
            FromUnionLabelControl.Name = "FromUnionLabelControl";
            FromUnionLabelControl.Size = new System.Drawing.Size(123, 20);
            FromUnionLabelControl.TabIndex = 7;
            FromUnionLabelControl.Text = "Union Offset (inch):";
            FromUnionLabelControl.ToolTipController = DefaultToolTipController;
            // 
            // AlignToInsulationCheckEdit
            // 
            AlignToInsulationCheckEdit.Location = new System.Drawing.Point(40, 24);
            AlignToInsulationCheckEdit.MenuManager = BarManager;
            AlignToInsulationCheckEdit.Name = "AlignToInsulationCheckEdit";
            AlignToInsulationCheckEdit.Properties.AllowFocused = false;
            AlignToInsulationCheckEdit.Properties.Caption = "Align to insulation";
            AlignToInsulationCheckEdit.Size = new System.Drawing.Size(144, 22);
            AlignToInsulationCheckEdit.TabIndex = 0;
            AlignToInsulationCheckEdit.ToolTip = "Adjusts the placement offsets to accommodate pipe covering, insulation, cladding, or surrounding sleeve thickness.";
            // 
            // SpacingLabelControl
            // 
            SpacingLabelControl.Location = new System.Drawing.Point(40, 58);
            SpacingLabelControl.Name = "SpacingLabelControl";
            SpacingLabelControl.Size = new System.Drawing.Size(103, 20);
            SpacingLabelControl.TabIndex = 1;
            SpacingLabelControl.Text = "Spacing (inch):";
            SpacingLabelControl.ToolTip = "Adjusts the horizontal placement of pipes relative to the nearest wall's centerline or boundary.";
            SpacingLabelControl.ToolTipController = DefaultToolTipController;
            // 
            // SpacingTextEdit
            // 
            SpacingTextEdit.Location = new System.Drawing.Point(40, 82);
            SpacingTextEdit.Name = "SpacingTextEdit";
            SpacingTextEdit.Size = new System.Drawing.Size(85, 24);
            SpacingTextEdit.TabIndex = 2;
            SpacingTextEdit.ToolTip = "Adjusts the horizontal placement of pipes relative to the nearest wall's centerline or boundary.";
            SpacingTextEdit.ToolTipController = DefaultToolTipController;
            // 
            // FromEndLabelControl
            // 
            FromEndLabelControl.Location = new System.Drawing.Point(143, 58);
            FromEndLabelControl.Name = "FromEndLabelControl";
            FromEndLabelControl.Size = new System.Drawing.Size(114, 20);
            FromEndLabelControl.TabIndex = 4;
            FromEndLabelControl.Text = "From End (inch):";
            FromEndLabelControl.ToolTip = "Defines the minimum distance from the pipe end to the hanger. The actual placement may vary based on geometric constraints or manual overrides.";
            FromEndLabelControl.ToolTipController = DefaultToolTipController;
            // 
            // FromEndTextEdit
            // 
            FromEndTextEdit.Location = new System.Drawing.Point(143, 82);
            FromEndTextEdit.Name = "FromEndTextEdit";
            FromEndTextEdit.Size = new System.Drawing.Size(85, 24);
            FromEndTextEdit.TabIndex = 5;
            FromEndTextEdit.ToolTip = "Defines the minimum distance from the pipe end to the hanger. The actual placement may vary based on geometric constraints or manual overrides.";
            FromEndTextEdit.ToolTipController = DefaultToolTipController;
            // 
            // WidthRoundingComboBoxEdit
            // 
            WidthRoundingComboBoxEdit.Location = new System.Drawing.Point(40, 140);
            WidthRoundingComboBoxEdit.Name = "WidthRoundingComboBoxEdit";
            WidthRoundingComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            WidthRoundingComboBoxEdit.Size = new System.Drawing.Size(274, 24);
            WidthRoundingComboBoxEdit.TabIndex = 9;
            WidthRoundingComboBoxEdit.ToolTip = resources.GetString("WidthRoundingComboBoxEdit.ToolTip");
            // 
            // WidthRoundingLabelControl
            // 
            WidthRoundingLabelControl.Location = new System.Drawing.Point(40, 124);
            WidthRoundingLabelControl.Name = "WidthRoundingLabelControl";
            WidthRoundingLabelControl.Size = new System.Drawing.Size(120, 20);
            WidthRoundingLabelControl.TabIndex = 6;
            WidthRoundingLabelControl.Text = "Flange Alignment:";
            // 
            // HangerSelectionGroupControl
            // 
            HangerSelectionGroupControl.Controls.Add(HangerSelectionRadioGroup);
            HangerSelectionGroupControl.Dock = System.Windows.Forms.DockStyle.Top;
            HangerSelectionGroupControl.Location = new System.Drawing.Point(0, 0);
            HangerSelectionGroupControl.Name = "HangerSelectionGroupControl";
            HangerSelectionGroupControl.Size = new System.Drawing.Size(486, 72);
            HangerSelectionGroupControl.TabIndex = 0;
            HangerSelectionGroupControl.Text = "Hanger Selection";
            // 
            // HangerSelectionRadioGroup
            // 
            HangerSelectionRadioGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            HangerSelectionRadioGroup.Location = new System.Drawing.Point(2, 27);
            HangerSelectionRadioGroup.MenuManager = BarManager;
            HangerSelectionRadioGroup.Name = "HangerSelectionRadioGroup";
            HangerSelectionRadioGroup.Size = new System.Drawing.Size(482, 43);
            HangerSelectionRadioGroup.TabIndex = 0;
            HangerSelectionRadioGroup.ToolTip = "Specifies the type of hanger to be placed. Options include single-rod, double-rod (trapeze strut), or double-rod (trapeze clevis)";
            // 
            // ProductOptionsTabPage
            // 
            ProductOptionsTabPage.Name = "ProductOptionsTabPage";
            ProductOptionsTabPage.Size = new System.Drawing.Size(486, 920);
            ProductOptionsTabPage.Text = "Product Options";
            // 
            // FamilySettingsTabPage
            // 
            FamilySettingsTabPage.Controls.Add(HardwareSizeGroupControl);
            FamilySettingsTabPage.Controls.Add(HangerTypeGroupControl);
            FamilySettingsTabPage.Controls.Add(StrutConfigurationGroupControl);
            FamilySettingsTabPage.Controls.Add(RodConfigurationGroupControl);
            FamilySettingsTabPage.Controls.Add(CenterRodGroupControl);
            FamilySettingsTabPage.Name = "FamilySettingsTabPage";
            FamilySettingsTabPage.Size = new System.Drawing.Size(486, 920);
            FamilySettingsTabPage.Text = "Family Settings";
            // 
            // HardwareSizeGroupControl
            // 
            HardwareSizeGroupControl.Controls.Add(HardwareSizeLookUpEdit);
            HardwareSizeGroupControl.Dock = System.Windows.Forms.DockStyle.Top;
            HardwareSizeGroupControl.Location = new System.Drawing.Point(0, 0);
            HardwareSizeGroupControl.Name = "HardwareSizeGroupControl";
            HardwareSizeGroupControl.Size = new System.Drawing.Size(486, 72);
            HardwareSizeGroupControl.TabIndex = 0;
            HardwareSizeGroupControl.Text = "Hardware Size";
            // 
            // HardwareSizeLookUpEdit
            // 
            HardwareSizeLookUpEdit.Dock = System.Windows.Forms.DockStyle.Top;
            HardwareSizeLookUpEdit.Location = new System.Drawing.Point(2, 27);
            HardwareSizeLookUpEdit.Name = "HardwareSizeLookUpEdit";
            HardwareSizeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            HardwareSizeLookUpEdit.Size = new System.Drawing.Size(482, 24);
            HardwareSizeLookUpEdit.TabIndex = 0;
            HardwareSizeLookUpEdit.ToolTip = "Defines the overall size of the hanger, which automatically updates related parameters and dependencies within the family.";
            // 
            // HangerTypeGroupControl
            // 
            HangerTypeGroupControl.Controls.Add(HangerAttachmentLabelControl);
            HangerTypeGroupControl.Controls.Add(HangerTypeLookUpEdit);
            HangerTypeGroupControl.Controls.Add(AutoDetectTypeCheckEdit);
            HangerTypeGroupControl.Controls.Add(HangerAttachmentLookUpEdit);
            HangerTypeGroupControl.Dock = System.Windows.Forms.DockStyle.Top;
            HangerTypeGroupControl.Location = new System.Drawing.Point(0, 72);
            HangerTypeGroupControl.Name = "HangerTypeGroupControl";
            HangerTypeGroupControl.Size = new System.Drawing.Size(486, 128);
            HangerTypeGroupControl.TabIndex = 1;
            HangerTypeGroupControl.Text = "Hanger Type";
            // 
            // HangerAttachmentLabelControl
            // 
            HangerAttachmentLabelControl.Location = new System.Drawing.Point(3, 50);
            HangerAttachmentLabelControl.Name = "HangerAttachmentLabelControl";
            HangerAttachmentLabelControl.Size = new System.Drawing.Size(56, 20);
            HangerAttachmentLabelControl.TabIndex = 2;
            HangerAttachmentLabelControl.Text = "Top End:";
            HangerAttachmentLabelControl.ToolTip = "Defines the upper end connection of the hanger rod to the structure. The selected option automatically updates related parameters and dependencies within the family.";
            // 
            // HangerTypeLookUpEdit
            // 
            HangerTypeLookUpEdit.Dock = System.Windows.Forms.DockStyle.Top;
            HangerTypeLookUpEdit.Location = new System.Drawing.Point(2, 27);
            HangerTypeLookUpEdit.Name = "HangerTypeLookUpEdit";
            HangerTypeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            HangerTypeLookUpEdit.Size = new System.Drawing.Size(482, 24);
            HangerTypeLookUpEdit.TabIndex = 0;
            HangerTypeLookUpEdit.ToolTip = "Defines the upper end connection of the hanger rod to the structure. The selected option automatically updates related parameters and dependencies within the family.";
            // 
            // AutoDetectTypeCheckEdit
            // 
            AutoDetectTypeCheckEdit.Location = new System.Drawing.Point(3, 103);
            AutoDetectTypeCheckEdit.Name = "AutoDetectTypeCheckEdit";
            AutoDetectTypeCheckEdit.Properties.AllowFocused = false;
            AutoDetectTypeCheckEdit.Properties.Caption = "Hanger rod auto detect type";
            AutoDetectTypeCheckEdit.Size = new System.Drawing.Size(184, 22);
            AutoDetectTypeCheckEdit.TabIndex = 2;
            AutoDetectTypeCheckEdit.ToolTip = "Defines hanger rod's options relative to surface height.";
            AutoDetectTypeCheckEdit.ToolTipController = DefaultToolTipController;
            // 
            // HangerAttachmentLookUpEdit
            // 
            HangerAttachmentLookUpEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            HangerAttachmentLookUpEdit.Location = new System.Drawing.Point(2, 74);
            HangerAttachmentLookUpEdit.Name = "HangerAttachmentLookUpEdit";
            HangerAttachmentLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            HangerAttachmentLookUpEdit.Size = new System.Drawing.Size(482, 24);
            HangerAttachmentLookUpEdit.TabIndex = 1;
            HangerAttachmentLookUpEdit.ToolTip = resources.GetString("HangerAttachmentLookUpEdit.ToolTip");
            // 
            // StrutConfigurationGroupControl
            // 
            StrutConfigurationGroupControl.Controls.Add(Tier1StrutTypeRadioGroup);
            StrutConfigurationGroupControl.Controls.Add(Tier2StrutTypeRadioGroup);
            StrutConfigurationGroupControl.Controls.Add(Tier3StrutTypeRadioGroup);
            StrutConfigurationGroupControl.Controls.Add(Tier4StrutTypeRadioGroup);
            StrutConfigurationGroupControl.Controls.Add(StrutBackToBackPictureEdit);
            StrutConfigurationGroupControl.Controls.Add(StrutInvertedPictureEdit);
            StrutConfigurationGroupControl.Controls.Add(StrutStandardPictureEdit);
            StrutConfigurationGroupControl.Controls.Add(ContentPositionLabelControl);
            StrutConfigurationGroupControl.Controls.Add(StrutSizeLabelControl);
            StrutConfigurationGroupControl.Controls.Add(StrutTypeLabelControl);
            StrutConfigurationGroupControl.Controls.Add(Tier4LabelControl);
            StrutConfigurationGroupControl.Controls.Add(Tier3LabelControl);
            StrutConfigurationGroupControl.Controls.Add(Tier2LabelControl);
            StrutConfigurationGroupControl.Controls.Add(Tier1LabelControl);
            StrutConfigurationGroupControl.Controls.Add(Tier4StrutSizeLookUpEdit);
            StrutConfigurationGroupControl.Controls.Add(Tier3StrutSizeLookUpEdit);
            StrutConfigurationGroupControl.Controls.Add(Tier2StrutSizeLookUpEdit);
            StrutConfigurationGroupControl.Controls.Add(Tier1StrutSizeLookUpEdit);
            StrutConfigurationGroupControl.Controls.Add(Tier1PositionLookUpEdit);
            StrutConfigurationGroupControl.Controls.Add(Tier2PositionLookUpEdit);
            StrutConfigurationGroupControl.Controls.Add(Tier3PositionLookUpEdit);
            StrutConfigurationGroupControl.Controls.Add(Tier4PositionLookUpEdit);
            StrutConfigurationGroupControl.Dock = System.Windows.Forms.DockStyle.Top;
            StrutConfigurationGroupControl.Location = new System.Drawing.Point(0, 200);
            StrutConfigurationGroupControl.Name = "StrutConfigurationGroupControl";
            StrutConfigurationGroupControl.Size = new System.Drawing.Size(486, 540);
            StrutConfigurationGroupControl.TabIndex = 2;
            StrutConfigurationGroupControl.Text = "Strut Configuration";
            // 
            // Tier1StrutTypeRadioGroup
            // 
            Tier1StrutTypeRadioGroup.Location = new System.Drawing.Point(16, 441);
            Tier1StrutTypeRadioGroup.Name = "Tier1StrutTypeRadioGroup";
            Tier1StrutTypeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(), new DevExpress.XtraEditors.Controls.RadioGroupItem(), new DevExpress.XtraEditors.Controls.RadioGroupItem() });
            Tier1StrutTypeRadioGroup.Size = new System.Drawing.Size(160, 23);
            Tier1StrutTypeRadioGroup.TabIndex = 17;
            // 
            // Tier2StrutTypeRadioGroup
            // 
            Tier2StrutTypeRadioGroup.Location = new System.Drawing.Point(16, 357);
            Tier2StrutTypeRadioGroup.Name = "Tier2StrutTypeRadioGroup";
            Tier2StrutTypeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(), new DevExpress.XtraEditors.Controls.RadioGroupItem(), new DevExpress.XtraEditors.Controls.RadioGroupItem() });
            Tier2StrutTypeRadioGroup.Size = new System.Drawing.Size(160, 23);
            Tier2StrutTypeRadioGroup.TabIndex = 18;
            // 
            // Tier3StrutTypeRadioGroup
            // 
            Tier3StrutTypeRadioGroup.Location = new System.Drawing.Point(16, 273);
            Tier3StrutTypeRadioGroup.Name = "Tier3StrutTypeRadioGroup";
            Tier3StrutTypeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(), new DevExpress.XtraEditors.Controls.RadioGroupItem(), new DevExpress.XtraEditors.Controls.RadioGroupItem() });
            Tier3StrutTypeRadioGroup.Size = new System.Drawing.Size(160, 23);
            Tier3StrutTypeRadioGroup.TabIndex = 19;
            // 
            // Tier4StrutTypeRadioGroup
            // 
            Tier4StrutTypeRadioGroup.Location = new System.Drawing.Point(16, 189);
            Tier4StrutTypeRadioGroup.Name = "Tier4StrutTypeRadioGroup";
            Tier4StrutTypeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(), new DevExpress.XtraEditors.Controls.RadioGroupItem(), new DevExpress.XtraEditors.Controls.RadioGroupItem() });
            Tier4StrutTypeRadioGroup.Size = new System.Drawing.Size(160, 23);
            Tier4StrutTypeRadioGroup.TabIndex = 20;
            // 
            // StrutBackToBackPictureEdit
            // 
            StrutBackToBackPictureEdit.EditValue = resources.GetObject("StrutBackToBackPictureEdit.EditValue");
            StrutBackToBackPictureEdit.Location = new System.Drawing.Point(240, 481);
            StrutBackToBackPictureEdit.Name = "StrutBackToBackPictureEdit";
            StrutBackToBackPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            StrutBackToBackPictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Hide;
            StrutBackToBackPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.StretchImage;
            StrutBackToBackPictureEdit.Size = new System.Drawing.Size(230, 48);
            StrutBackToBackPictureEdit.TabIndex = 16;
            StrutBackToBackPictureEdit.ToolTip = "Adjusts the strut size and structural parameters based on the selected trapeze type. This affects both single-strut and double-strut configurations';";
            StrutBackToBackPictureEdit.ToolTipController = DefaultToolTipController;
            // 
            // StrutInvertedPictureEdit
            // 
            StrutInvertedPictureEdit.EditValue = resources.GetObject("StrutInvertedPictureEdit.EditValue");
            StrutInvertedPictureEdit.Location = new System.Drawing.Point(240, 481);
            StrutInvertedPictureEdit.Name = "StrutInvertedPictureEdit";
            StrutInvertedPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            StrutInvertedPictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Hide;
            StrutInvertedPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.StretchImage;
            StrutInvertedPictureEdit.Size = new System.Drawing.Size(230, 48);
            StrutInvertedPictureEdit.TabIndex = 5;
            StrutInvertedPictureEdit.ToolTip = "Adjusts the strut size and structural parameters based on the selected trapeze type. This affects both single-strut and double-strut configurations';";
            StrutInvertedPictureEdit.ToolTipController = DefaultToolTipController;
            // 
            // StrutStandardPictureEdit
            // 
            StrutStandardPictureEdit.EditValue = resources.GetObject("StrutStandardPictureEdit.EditValue");
            StrutStandardPictureEdit.Location = new System.Drawing.Point(240, 481);
            StrutStandardPictureEdit.Name = "StrutStandardPictureEdit";
            StrutStandardPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            StrutStandardPictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Hide;
            StrutStandardPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.StretchImage;
            StrutStandardPictureEdit.Size = new System.Drawing.Size(230, 48);
            StrutStandardPictureEdit.TabIndex = 2;
            StrutStandardPictureEdit.ToolTip = "Adjusts the strut size and structural parameters based on the selected trapeze type. This affects both single-strut and double-strut configurations';";
            StrutStandardPictureEdit.ToolTipController = DefaultToolTipController;
            // 
            // ContentPositionLabelControl
            // 
            ContentPositionLabelControl.Location = new System.Drawing.Point(199, 25);
            ContentPositionLabelControl.Name = "ContentPositionLabelControl";
            ContentPositionLabelControl.Size = new System.Drawing.Size(74, 20);
            ContentPositionLabelControl.TabIndex = 10;
            ContentPositionLabelControl.Text = "Attachment";
            ContentPositionLabelControl.ToolTip = "Defines the positioning of the hangers along the trapeze strut.";
            // 
            // StrutSizeLabelControl
            // 
            StrutSizeLabelControl.Location = new System.Drawing.Point(109, 25);
            StrutSizeLabelControl.Name = "StrutSizeLabelControl";
            StrutSizeLabelControl.Size = new System.Drawing.Size(55, 20);
            StrutSizeLabelControl.TabIndex = 11;
            StrutSizeLabelControl.Text = "Strut Size";
            StrutSizeLabelControl.ToolTip = "Defines the strut size and structural parameters based on the selected trapeze type. This affects both single-strut and double-strut configurations";
            // 
            // StrutTypeLabelControl
            // 
            StrutTypeLabelControl.Location = new System.Drawing.Point(16, 25);
            StrutTypeLabelControl.Name = "StrutTypeLabelControl";
            StrutTypeLabelControl.Size = new System.Drawing.Size(60, 20);
            StrutTypeLabelControl.TabIndex = 12;
            StrutTypeLabelControl.Text = "Strut Type";
            StrutTypeLabelControl.ToolTip = resources.GetString("StrutTypeLabelControl.ToolTip");
            // 
            // Tier4LabelControl
            // 
            Tier4LabelControl.Location = new System.Drawing.Point(16, 167);
            Tier4LabelControl.Name = "Tier4LabelControl";
            Tier4LabelControl.Size = new System.Drawing.Size(36, 20);
            Tier4LabelControl.TabIndex = 13;
            Tier4LabelControl.Text = "Tier 4";
            Tier4LabelControl.ToolTip = "Assigns configuration settings for the fourth tier trapeze strut.";
            // 
            // Tier3LabelControl
            // 
            Tier3LabelControl.Location = new System.Drawing.Point(16, 251);
            Tier3LabelControl.Name = "Tier3LabelControl";
            Tier3LabelControl.Size = new System.Drawing.Size(36, 20);
            Tier3LabelControl.TabIndex = 14;
            Tier3LabelControl.Text = "Tier 3";
            Tier3LabelControl.ToolTip = "Assigns configuration settings for the third tier trapeze strut.";
            // 
            // Tier2LabelControl
            // 
            Tier2LabelControl.Location = new System.Drawing.Point(16, 335);
            Tier2LabelControl.Name = "Tier2LabelControl";
            Tier2LabelControl.Size = new System.Drawing.Size(36, 20);
            Tier2LabelControl.TabIndex = 15;
            Tier2LabelControl.Text = "Tier 2";
            Tier2LabelControl.ToolTip = "Assigns configuration settings for the second tier trapeze strut.";
            // 
            // Tier1LabelControl
            // 
            Tier1LabelControl.Location = new System.Drawing.Point(16, 419);
            Tier1LabelControl.Name = "Tier1LabelControl";
            Tier1LabelControl.Size = new System.Drawing.Size(36, 20);
            Tier1LabelControl.TabIndex = 16;
            Tier1LabelControl.Text = "Tier 1";
            Tier1LabelControl.ToolTip = "Assigns configuration settings for the first tier trapeze strut.";
            // 
            // Tier4StrutSizeLookUpEdit
            // 
            Tier4StrutSizeLookUpEdit.Location = new System.Drawing.Point(109, 189);
            Tier4StrutSizeLookUpEdit.Name = "Tier4StrutSizeLookUpEdit";
            Tier4StrutSizeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            Tier4StrutSizeLookUpEdit.Size = new System.Drawing.Size(79, 24);
            Tier4StrutSizeLookUpEdit.TabIndex = 5;
            Tier4StrutSizeLookUpEdit.ToolTip = "Defines the strut size and structural parameters based on the selected trapeze type. This affects both single-strut and double-strut configurations";
            // 
            // Tier3StrutSizeLookUpEdit
            // 
            Tier3StrutSizeLookUpEdit.Location = new System.Drawing.Point(109, 273);
            Tier3StrutSizeLookUpEdit.Name = "Tier3StrutSizeLookUpEdit";
            Tier3StrutSizeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            Tier3StrutSizeLookUpEdit.Size = new System.Drawing.Size(79, 24);
            Tier3StrutSizeLookUpEdit.TabIndex = 6;
            Tier3StrutSizeLookUpEdit.ToolTip = "Defines the strut size and structural parameters based on the selected trapeze type. This affects both single-strut and double-strut configurations";
            // 
            // Tier2StrutSizeLookUpEdit
            // 
            Tier2StrutSizeLookUpEdit.Location = new System.Drawing.Point(109, 357);
            Tier2StrutSizeLookUpEdit.Name = "Tier2StrutSizeLookUpEdit";
            Tier2StrutSizeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            Tier2StrutSizeLookUpEdit.Size = new System.Drawing.Size(79, 24);
            Tier2StrutSizeLookUpEdit.TabIndex = 7;
            Tier2StrutSizeLookUpEdit.ToolTip = "Defines the strut size and structural parameters based on the selected trapeze type. This affects both single-strut and double-strut configurations";
            // 
            // Tier1StrutSizeLookUpEdit
            // 
            Tier1StrutSizeLookUpEdit.Location = new System.Drawing.Point(109, 441);
            Tier1StrutSizeLookUpEdit.Name = "Tier1StrutSizeLookUpEdit";
            Tier1StrutSizeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            Tier1StrutSizeLookUpEdit.Size = new System.Drawing.Size(79, 24);
            Tier1StrutSizeLookUpEdit.TabIndex = 8;
            Tier1StrutSizeLookUpEdit.ToolTip = "Defines the strut size and structural parameters based on the selected trapeze type. This affects both single-strut and double-strut configurations";
            // 
            // Tier1PositionLookUpEdit
            // 
            Tier1PositionLookUpEdit.Location = new System.Drawing.Point(199, 441);
            Tier1PositionLookUpEdit.Name = "Tier1PositionLookUpEdit";
            Tier1PositionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            Tier1PositionLookUpEdit.Size = new System.Drawing.Size(75, 24);
            Tier1PositionLookUpEdit.TabIndex = 13;
            Tier1PositionLookUpEdit.ToolTip = "Defines the positioning of the hangers along the trapeze strut.";
            // 
            // Tier2PositionLookUpEdit
            // 
            Tier2PositionLookUpEdit.Location = new System.Drawing.Point(199, 357);
            Tier2PositionLookUpEdit.Name = "Tier2PositionLookUpEdit";
            Tier2PositionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            Tier2PositionLookUpEdit.Size = new System.Drawing.Size(75, 24);
            Tier2PositionLookUpEdit.TabIndex = 12;
            Tier2PositionLookUpEdit.ToolTip = "Defines the positioning of the hangers along the trapeze strut.";
            // 
            // Tier3PositionLookUpEdit
            // 
            Tier3PositionLookUpEdit.Location = new System.Drawing.Point(199, 273);
            Tier3PositionLookUpEdit.Name = "Tier3PositionLookUpEdit";
            Tier3PositionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            Tier3PositionLookUpEdit.Size = new System.Drawing.Size(75, 24);
            Tier3PositionLookUpEdit.TabIndex = 11;
            Tier3PositionLookUpEdit.ToolTip = "Defines the positioning of the hangers along the trapeze strut.";
            // 
            // Tier4PositionLookUpEdit
            // 
            Tier4PositionLookUpEdit.Location = new System.Drawing.Point(199, 189);
            Tier4PositionLookUpEdit.Name = "Tier4PositionLookUpEdit";
            Tier4PositionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            Tier4PositionLookUpEdit.Size = new System.Drawing.Size(75, 24);
            Tier4PositionLookUpEdit.TabIndex = 10;
            Tier4PositionLookUpEdit.ToolTip = "Defines the positioning of the hangers along the trapeze strut.";
            // 
            // RodConfigurationGroupControl
            // 
            RodConfigurationGroupControl.Controls.Add(UseBeamClampOnOffsetCheckEdit);
            RodConfigurationGroupControl.Controls.Add(BeamOffsetLabelControl);
            RodConfigurationGroupControl.Controls.Add(BeamOffsetTextEdit);
            RodConfigurationGroupControl.Controls.Add(GapDistanceLabelControl);
            RodConfigurationGroupControl.Controls.Add(GapDistanceTextEdit);
            RodConfigurationGroupControl.Dock = System.Windows.Forms.DockStyle.Top;
            RodConfigurationGroupControl.Location = new System.Drawing.Point(0, 128);
            RodConfigurationGroupControl.Name = "RodConfigurationGroupControl";
            RodConfigurationGroupControl.Size = new System.Drawing.Size(486, 72);
            RodConfigurationGroupControl.TabIndex = 3;
            RodConfigurationGroupControl.Text = "Rod Configuration";
            // 
            // UseBeamClampOnOffsetCheckEdit
            // 
            UseBeamClampOnOffsetCheckEdit.Location = new System.Drawing.Point(3, 22);
            UseBeamClampOnOffsetCheckEdit.Name = "UseBeamClampOnOffsetCheckEdit";
            UseBeamClampOnOffsetCheckEdit.Properties.AllowFocused = false;
            UseBeamClampOnOffsetCheckEdit.Properties.Caption = "Use beam clamp on beam offset";
            UseBeamClampOnOffsetCheckEdit.Size = new System.Drawing.Size(194, 22);
            UseBeamClampOnOffsetCheckEdit.TabIndex = 0;
            UseBeamClampOnOffsetCheckEdit.ToolTip = "Determines whether to place a beam clamp on the beam offset and draws the rod line to the centerline of the clamp.";
            UseBeamClampOnOffsetCheckEdit.ToolTipController = DefaultToolTipController;
            // 
            // BeamOffsetLabelControl
            // 
            BeamOffsetLabelControl.Location = new System.Drawing.Point(253, 20);
            BeamOffsetLabelControl.Name = "BeamOffsetLabelControl";
            BeamOffsetLabelControl.Size = new System.Drawing.Size(145, 20);
            BeamOffsetLabelControl.TabIndex = 1;
            BeamOffsetLabelControl.Text = "Beam Offset (inch):";
            BeamOffsetLabelControl.ToolTip = "Defines the distance from the structural top flange to the hanger rod or trapeze placement. To determine the correct value, measure the structural flange thickness and subtract one and a half inches.";
            BeamOffsetLabelControl.ToolTipController = DefaultToolTipController;
            // 
            // BeamOffsetTextEdit
            // 
            BeamOffsetTextEdit.Location = new System.Drawing.Point(253, 44);
            BeamOffsetTextEdit.Name = "BeamOffsetTextEdit";
            BeamOffsetTextEdit.Size = new System.Drawing.Size(82, 24);
            BeamOffsetTextEdit.TabIndex = 2;
            BeamOffsetTextEdit.ToolTip = "Defines the distance from the structural top flange to the hanger rod or trapeze placement. To determine the correct value, measure the structural flange thickness and subtract one and a half inches.";
            BeamOffsetTextEdit.ToolTipController = DefaultToolTipController;
            // 
            // GapDistanceLabelControl
            // 
            GapDistanceLabelControl.Location = new System.Drawing.Point(373, 20);
            GapDistanceLabelControl.Name = "GapDistanceLabelControl";
            GapDistanceLabelControl.Size = new System.Drawing.Size(104, 20);
            GapDistanceLabelControl.TabIndex = 3;
            GapDistanceLabelControl.Text = "Gap Distance:";
            GapDistanceLabelControl.ToolTip = "Defines the distance between each rod when two-hanger rods are placed within a trapeze element.";
            // 
            // GapDistanceTextEdit
            // 
            GapDistanceTextEdit.Location = new System.Drawing.Point(373, 44);
            GapDistanceTextEdit.Name = "GapDistanceTextEdit";
            GapDistanceTextEdit.Size = new System.Drawing.Size(82, 24);
            GapDistanceTextEdit.TabIndex = 4;
            GapDistanceTextEdit.ToolTip = "Defines the distance between each rod when two-hanger rods are placed within a trapeze element.";
            // 
            // CenterRodGroupControl
            // 
            CenterRodGroupControl.Controls.Add(CenterRodMinWidthTextEdit);
            CenterRodGroupControl.Controls.Add(CenterRodMinWidthCheckEdit);
            CenterRodGroupControl.Controls.Add(CenterRodAllHangerCheckEdit);
            CenterRodGroupControl.Controls.Add(CenterRodNoneCheckEdit);
            CenterRodGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            CenterRodGroupControl.Location = new System.Drawing.Point(0, 200);
            CenterRodGroupControl.Name = "CenterRodGroupControl";
            CenterRodGroupControl.Size = new System.Drawing.Size(486, 720);
            CenterRodGroupControl.TabIndex = 4;
            CenterRodGroupControl.Text = "Center Rod";
            // 
            // CenterRodMinWidthTextEdit
            // 
            CenterRodMinWidthTextEdit.Location = new System.Drawing.Point(25, 75);
            CenterRodMinWidthTextEdit.Name = "CenterRodMinWidthTextEdit";
            CenterRodMinWidthTextEdit.Size = new System.Drawing.Size(153, 24);
            CenterRodMinWidthTextEdit.TabIndex = 9;
            CenterRodMinWidthTextEdit.ToolTipController = DefaultToolTipController;
            // 
            // CenterRodMinWidthCheckEdit
            // 
            CenterRodMinWidthCheckEdit.Location = new System.Drawing.Point(3, 53);
            CenterRodMinWidthCheckEdit.Name = "CenterRodMinWidthCheckEdit";
            CenterRodMinWidthCheckEdit.Properties.AllowFocused = false;
            CenterRodMinWidthCheckEdit.Properties.Caption = "Hanger - minimum trapeze width (inch):";
            CenterRodMinWidthCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            CenterRodMinWidthCheckEdit.Size = new System.Drawing.Size(475, 22);
            CenterRodMinWidthCheckEdit.TabIndex = 8;
            CenterRodMinWidthCheckEdit.ToolTip = "Specifies the minimum width of the trapeze at which a center rod will be placed.";
            CenterRodMinWidthCheckEdit.ToolTipController = DefaultToolTipController;
            // 
            // CenterRodAllHangerCheckEdit
            // 
            CenterRodAllHangerCheckEdit.Location = new System.Drawing.Point(3, 128);
            CenterRodAllHangerCheckEdit.Name = "CenterRodAllHangerCheckEdit";
            CenterRodAllHangerCheckEdit.Properties.AllowFocused = false;
            CenterRodAllHangerCheckEdit.Properties.Caption = "All hangers";
            CenterRodAllHangerCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            CenterRodAllHangerCheckEdit.Size = new System.Drawing.Size(475, 22);
            CenterRodAllHangerCheckEdit.TabIndex = 9;
            CenterRodAllHangerCheckEdit.ToolTip = "Specifies that a center rod be placed with every hanger rod.";
            // 
            // CenterRodNoneCheckEdit
            // 
            CenterRodNoneCheckEdit.Location = new System.Drawing.Point(3, 28);
            CenterRodNoneCheckEdit.Name = "CenterRodNoneCheckEdit";
            CenterRodNoneCheckEdit.Properties.AllowFocused = false;
            CenterRodNoneCheckEdit.Properties.Caption = "None";
            CenterRodNoneCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            CenterRodNoneCheckEdit.Size = new System.Drawing.Size(475, 22);
            CenterRodNoneCheckEdit.TabIndex = 10;
            CenterRodNoneCheckEdit.ToolTip = "Specifies that none of the hangers have a center rod placed with it.";
            // 
            // CollisionDetectionTabPage
            // 
            CollisionDetectionTabPage.Controls.Add(HighlightClashesCheckEdit);
            CollisionDetectionTabPage.Controls.Add(CollisionAdjustmentGroupControl);
            CollisionDetectionTabPage.Controls.Add(ToleranceComboBoxEdit);
            CollisionDetectionTabPage.Controls.Add(ToleranceLabelControl);
            CollisionDetectionTabPage.Name = "CollisionDetectionTabPage";
            CollisionDetectionTabPage.Size = new System.Drawing.Size(486, 920);
            CollisionDetectionTabPage.Text = "Collision Detection";
            // 
            // HighlightClashesCheckEdit
            // 
            HighlightClashesCheckEdit.Location = new System.Drawing.Point(8, 6);
            HighlightClashesCheckEdit.MenuManager = BarManager;
            HighlightClashesCheckEdit.Name = "HighlightClashesCheckEdit";
            HighlightClashesCheckEdit.Properties.AllowFocused = false;
            HighlightClashesCheckEdit.Properties.Caption = "Highlight clashes";
            HighlightClashesCheckEdit.Size = new System.Drawing.Size(331, 22);
            HighlightClashesCheckEdit.TabIndex = 9;
            HighlightClashesCheckEdit.ToolTip = "Highlights detected clashes with the selected color. This action overrides all other color scheme settings.";
            // 
            // CollisionAdjustmentGroupControl
            // 
            CollisionAdjustmentGroupControl.Controls.Add(OverrideDistanceFromEndCheckEdit);
            CollisionAdjustmentGroupControl.Controls.Add(MaximumStrutLengthLabelControl);
            CollisionAdjustmentGroupControl.Controls.Add(MaximumStrutLengthTextEdit);
            CollisionAdjustmentGroupControl.Controls.Add(MaximumStretchLabelControl);
            CollisionAdjustmentGroupControl.Controls.Add(MaximumStretchTextEdit);
            CollisionAdjustmentGroupControl.Controls.Add(StretchIntervalLabelControl);
            CollisionAdjustmentGroupControl.Controls.Add(StretchIntervalTextEdit);
            CollisionAdjustmentGroupControl.Controls.Add(MaximumMovementLabelControl);
            CollisionAdjustmentGroupControl.Controls.Add(MaximumMovementTextEdit);
            CollisionAdjustmentGroupControl.Controls.Add(MovementIntervalLabelControl);
            CollisionAdjustmentGroupControl.Controls.Add(CollisionPreferenceLookUpEdit);
            CollisionAdjustmentGroupControl.Controls.Add(CollisionPreferenceLabelControl);
            CollisionAdjustmentGroupControl.Controls.Add(CollisionAdjustmentCheckEdit);
            CollisionAdjustmentGroupControl.Controls.Add(MovementIntervalTextEdit);
            CollisionAdjustmentGroupControl.Dock = System.Windows.Forms.DockStyle.Top;
            CollisionAdjustmentGroupControl.Location = new System.Drawing.Point(0, 56);
            CollisionAdjustmentGroupControl.Name = "CollisionAdjustmentGroupControl";
            CollisionAdjustmentGroupControl.Size = new System.Drawing.Size(486, 248);
            CollisionAdjustmentGroupControl.TabIndex = 7;
            CollisionAdjustmentGroupControl.Text = "Collision Adjustment";
            // 
            // OverrideDistanceFromEndCheckEdit
            // 
            OverrideDistanceFromEndCheckEdit.Location = new System.Drawing.Point(5, 28);
            OverrideDistanceFromEndCheckEdit.Name = "OverrideDistanceFromEndCheckEdit";
            OverrideDistanceFromEndCheckEdit.Properties.AllowFocused = false;
            OverrideDistanceFromEndCheckEdit.Properties.Caption = "Override maximum From End offset";
            OverrideDistanceFromEndCheckEdit.Size = new System.Drawing.Size(249, 22);
            OverrideDistanceFromEndCheckEdit.TabIndex = 0;
            OverrideDistanceFromEndCheckEdit.ToolTip = "Activates a final displacement mechanism for hangers that cannot fit within the strut.";
            // 
            // MaximumStrutLengthLabelControl
            // 
            MaximumStrutLengthLabelControl.Location = new System.Drawing.Point(2, 56);
            MaximumStrutLengthLabelControl.Name = "MaximumStrutLengthLabelControl";
            MaximumStrutLengthLabelControl.Size = new System.Drawing.Size(190, 20);
            MaximumStrutLengthLabelControl.TabIndex = 1;
            MaximumStrutLengthLabelControl.Text = "Maximum strut length (inch):";
            MaximumStrutLengthLabelControl.ToolTip = "Specifies the maximum distance from the end of the trapeze where overrides will be exempted, ensuring that the hanger remains securely on the trapeze.";
            MaximumStrutLengthLabelControl.ToolTipController = DefaultToolTipController;
            // 
            // MaximumStrutLengthTextEdit
            // 
            MaximumStrutLengthTextEdit.Location = new System.Drawing.Point(2, 80);
            MaximumStrutLengthTextEdit.MenuManager = BarManager;
            MaximumStrutLengthTextEdit.Name = "MaximumStrutLengthTextEdit";
            MaximumStrutLengthTextEdit.Size = new System.Drawing.Size(191, 24);
            MaximumStrutLengthTextEdit.TabIndex = 2;
            MaximumStrutLengthTextEdit.ToolTip = "Specifies the maximum distance from the end of the trapeze where overrides will be exempted, ensuring that the hanger remains securely on the trapeze.";
            MaximumStrutLengthTextEdit.ToolTipController = DefaultToolTipController;
            // 
            // MaximumStretchLabelControl
            // 
            MaximumStretchLabelControl.Location = new System.Drawing.Point(2, 109);
            MaximumStretchLabelControl.Name = "MaximumStretchLabelControl";
            MaximumStretchLabelControl.Size = new System.Drawing.Size(175, 20);
            MaximumStretchLabelControl.TabIndex = 3;
            MaximumStretchLabelControl.Text = "Maximum stretch (inch):";
            MaximumStretchLabelControl.ToolTip = "Defines the maximum allowable adjustment distance the engine can extend the trapeze to accommodate hanger placement.";
            MaximumStretchLabelControl.ToolTipController = DefaultToolTipController;
            // 
            // MaximumStretchTextEdit
            // 
            MaximumStretchTextEdit.Location = new System.Drawing.Point(2, 133);
            MaximumStretchTextEdit.MenuManager = BarManager;
            MaximumStretchTextEdit.Name = "MaximumStretchTextEdit";
            MaximumStretchTextEdit.Size = new System.Drawing.Size(191, 24);
            MaximumStretchTextEdit.TabIndex = 4;
            MaximumStretchTextEdit.ToolTip = "Defines the maximum allowable adjustment distance the engine can extend the trapeze to accommodate hanger placement.";
            MaximumStretchTextEdit.ToolTipController = DefaultToolTipController;
            // 
            // StretchIntervalLabelControl
            // 
            StretchIntervalLabelControl.Location = new System.Drawing.Point(2, 162);
            StretchIntervalLabelControl.Name = "StretchIntervalLabelControl";
            StretchIntervalLabelControl.Size = new System.Drawing.Size(125, 20);
            StretchIntervalLabelControl.TabIndex = 5;
            StretchIntervalLabelControl.Text = "Stretch interval (inch):";
            StretchIntervalLabelControl.ToolTip = "Specifies the incremental verification distance at which the engine will attempt to stretch the trapeze to find a valid hanger placement.";
            StretchIntervalLabelControl.ToolTipController = DefaultToolTipController;
            // 
            // StretchIntervalTextEdit
            // 
            StretchIntervalTextEdit.Location = new System.Drawing.Point(2, 186);
            StretchIntervalTextEdit.MenuManager = BarManager;
            StretchIntervalTextEdit.Name = "StretchIntervalTextEdit";
            StretchIntervalTextEdit.Size = new System.Drawing.Size(191, 24);
            StretchIntervalTextEdit.TabIndex = 6;
            StretchIntervalTextEdit.ToolTip = "Specifies the incremental verification distance at which the engine will attempt to stretch the trapeze to find a valid hanger placement.";
            StretchIntervalTextEdit.ToolTipController = DefaultToolTipController;
            // 
            // MaximumMovementLabelControl
            // 
            MaximumMovementLabelControl.Location = new System.Drawing.Point(197, 109);
            MaximumMovementLabelControl.Name = "MaximumMovementLabelControl";
            MaximumMovementLabelControl.Size = new System.Drawing.Size(188, 20);
            MaximumMovementLabelControl.TabIndex = 7;
            MaximumMovementLabelControl.Text = "Maximum movement (inch):";
            MaximumMovementLabelControl.ToolTip = "Defines the maximum allowable adjustment distance the engine can move the hanger to accommodate placement.";
            MaximumMovementLabelControl.ToolTipController = DefaultToolTipController;
            // 
            // MaximumMovementTextEdit
            // 
            MaximumMovementTextEdit.Location = new System.Drawing.Point(197, 133);
            MaximumMovementTextEdit.MenuManager = BarManager;
            MaximumMovementTextEdit.Name = "MaximumMovementTextEdit";
            MaximumMovementTextEdit.Size = new System.Drawing.Size(191, 24);
            MaximumMovementTextEdit.TabIndex = 8;
            MaximumMovementTextEdit.ToolTip = "Defines the maximum allowable adjustment distance the engine can move the hanger to accommodate placement.";
            MaximumMovementTextEdit.ToolTipController = DefaultToolTipController;
            // 
            // MovementIntervalLabelControl
            // 
            MovementIntervalLabelControl.Location = new System.Drawing.Point(197, 162);
            MovementIntervalLabelControl.Name = "MovementIntervalLabelControl";
            MovementIntervalLabelControl.Size = new System.Drawing.Size(135, 20);
            MovementIntervalLabelControl.TabIndex = 9;
            MovementIntervalLabelControl.Text = "Movement interval:";
            MovementIntervalLabelControl.ToolTip = "Specifies the incremental verification distance at which the engine will attempt to move the hanger to identify a valid placement on the element.";
            MovementIntervalLabelControl.ToolTipController = DefaultToolTipController;
            // 
            // CollisionPreferenceLookUpEdit
            // 
            CollisionPreferenceLookUpEdit.Location = new System.Drawing.Point(3, 217);
            CollisionPreferenceLookUpEdit.MenuManager = BarManager;
            CollisionPreferenceLookUpEdit.Name = "CollisionPreferenceLookUpEdit";
            CollisionPreferenceLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            CollisionPreferenceLookUpEdit.Size = new System.Drawing.Size(483, 24);
            CollisionPreferenceLookUpEdit.TabIndex = 11;
            CollisionPreferenceLookUpEdit.ToolTip = "Specifies the preferred direction for the hanger during collision avoidance.";
            // 
            // CollisionPreferenceLabelControl
            // 
            CollisionPreferenceLabelControl.Location = new System.Drawing.Point(2, 193);
            CollisionPreferenceLabelControl.Name = "CollisionPreferenceLabelControl";
            CollisionPreferenceLabelControl.Size = new System.Drawing.Size(133, 20);
            CollisionPreferenceLabelControl.TabIndex = 10;
            CollisionPreferenceLabelControl.Text = "Collision preference:";
            CollisionPreferenceLabelControl.ToolTip = "Specifies the preferred direction for the hanger during collision avoidance.";
            // 
            // CollisionAdjustmentCheckEdit
            // 
            CollisionAdjustmentCheckEdit.Location = new System.Drawing.Point(197, 28);
            CollisionAdjustmentCheckEdit.MenuManager = BarManager;
            CollisionAdjustmentCheckEdit.Name = "CollisionAdjustmentCheckEdit";
            CollisionAdjustmentCheckEdit.Properties.AllowFocused = false;
            CollisionAdjustmentCheckEdit.Properties.Caption = "Apply clash to trapeze length";
            CollisionAdjustmentCheckEdit.Size = new System.Drawing.Size(192, 22);
            CollisionAdjustmentCheckEdit.TabIndex = 1;
            CollisionAdjustmentCheckEdit.ToolTip = "Enables the engine to expand the trapeze strut when overlapping hangers are too close to each other.";
            // 
            // MovementIntervalTextEdit
            // 
            MovementIntervalTextEdit.Location = new System.Drawing.Point(197, 186);
            MovementIntervalTextEdit.MenuManager = BarManager;
            MovementIntervalTextEdit.Name = "MovementIntervalTextEdit";
            MovementIntervalTextEdit.Size = new System.Drawing.Size(191, 24);
            MovementIntervalTextEdit.TabIndex = 12;
            MovementIntervalTextEdit.ToolTip = "Specifies the incremental verification distance at which the engine will attempt to move the hanger to identify a valid placement on the element.";
            MovementIntervalTextEdit.ToolTipController = DefaultToolTipController;
            // 
            // ToleranceComboBoxEdit
            // 
            ToleranceComboBoxEdit.Location = new System.Drawing.Point(116, 310);
            ToleranceComboBoxEdit.MenuManager = BarManager;
            ToleranceComboBoxEdit.Name = "ToleranceComboBoxEdit";
            ToleranceComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            ToleranceComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            ToleranceComboBoxEdit.Size = new System.Drawing.Size(365, 24);
            ToleranceComboBoxEdit.TabIndex = 6;
            ToleranceComboBoxEdit.ToolTip = resources.GetString("ToleranceComboBoxEdit.ToolTip");
            // 
            // ToleranceLabelControl
            // 
            ToleranceLabelControl.Location = new System.Drawing.Point(3, 314);
            ToleranceLabelControl.Name = "ToleranceLabelControl";
            ToleranceLabelControl.Size = new System.Drawing.Size(107, 20);
            ToleranceLabelControl.TabIndex = 5;
            ToleranceLabelControl.Text = "Ignore clashes if:";
            ToleranceLabelControl.ToolTip = resources.GetString("ToleranceLabelControl.ToolTip");
            // 
            // ProfileComboBoxEdit
            // 
            ProfileComboBoxEdit.Location = new System.Drawing.Point(116, 31);
            ProfileComboBoxEdit.Name = "ProfileComboBoxEdit";
            ProfileComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            ProfileComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            ProfileComboBoxEdit.Size = new System.Drawing.Size(369, 24);
            ProfileComboBoxEdit.TabIndex = 10;
            ProfileComboBoxEdit.ToolTip = "Profile Combo Box";
            // 
            // ClashSettingsGroupControl
            // 
            ClashSettingsGroupControl.Controls.Add(ClashViewGroupControl);
            ClashSettingsGroupControl.Controls.Add(ClashColorGroupControl);
            ClashSettingsGroupControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            ClashSettingsGroupControl.Name = "ClashSettingsGroupControl";
            ClashSettingsGroupControl.Size = new System.Drawing.Size(473, 150);
            ClashSettingsGroupControl.TabIndex = 8;
            ClashSettingsGroupControl.Text = "Clash Settings";
            // 
            // ClashViewGroupControl
            // 
            ClashViewGroupControl.Controls.Add(ClashViewComboBoxEdit);
            ClashViewGroupControl.Dock = System.Windows.Forms.DockStyle.Top;
            ClashViewGroupControl.Location = new System.Drawing.Point(0, 0);
            ClashViewGroupControl.Name = "ClashViewGroupControl";
            ClashViewGroupControl.Size = new System.Drawing.Size(473, 72);
            ClashViewGroupControl.TabIndex = 7;
            ClashViewGroupControl.Text = "Clash View";
            // 
            // ClashViewComboBoxEdit
            // 
            ClashViewComboBoxEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            ClashViewComboBoxEdit.Location = new System.Drawing.Point(2, 45);
            ClashViewComboBoxEdit.MenuManager = BarManager;
            ClashViewComboBoxEdit.Name = "ClashViewComboBoxEdit";
            ClashViewComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            ClashViewComboBoxEdit.Size = new System.Drawing.Size(469, 24);
            ClashViewComboBoxEdit.TabIndex = 0;
            ClashViewComboBoxEdit.ToolTip = "Defines whether detected clashes are removed from the previously created clash view or logged into a new clash view for future reference.";
            // 
            // ClashColorGroupControl
            // 
            ClashColorGroupControl.Controls.Add(ClashHighlightColorEdit);
            ClashColorGroupControl.Dock = System.Windows.Forms.DockStyle.Top;
            ClashColorGroupControl.Location = new System.Drawing.Point(0, 71);
            ClashColorGroupControl.Name = "ClashColorGroupControl";
            ClashColorGroupControl.Size = new System.Drawing.Size(473, 72);
            ClashColorGroupControl.TabIndex = 6;
            ClashColorGroupControl.Text = "Clash Color";
            // 
            // ClashHighlightColorEdit
            // 
            ClashHighlightColorEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            ClashHighlightColorEdit.Location = new System.Drawing.Point(2, 45);
            ClashHighlightColorEdit.Name = "ClashHighlightColorEdit";
            ClashHighlightColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            ClashHighlightColorEdit.Size = new System.Drawing.Size(469, 28);
            ClashHighlightColorEdit.TabIndex = 1;
            ClashHighlightColorEdit.ToolTip = "Specifies the color used to highlight clashes. This color will be applied only if the Highlight Clashes option is enabled.";
            // 
            // HangerFamiliesConfigurationBase
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CollisionDetectionTabPage.Controls.Add(ClashSettingsGroupControl);
            Controls.Add(ConfigurationFormAction);
            Controls.Add(ProfileGroupControl);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "HangerFamiliesConfigurationBase";
            Text = "Hanger Families Configuration";
            ((System.ComponentModel.ISupportInitialize)BarManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)ProfileGroupControl).EndInit();
            ProfileGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)TabControl).EndInit();
            TabControl.ResumeLayout(false);
            PlacementTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)CommonPlacementGroupControl).EndInit();
            CommonPlacementGroupControl.ResumeLayout(false);
            CommonPlacementGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)FromUnionTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)AlignToInsulationCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)SpacingTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)FromEndTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)WidthRoundingComboBoxEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)HangerSelectionGroupControl).EndInit();
            HangerSelectionGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)HangerSelectionRadioGroup.Properties).EndInit();
            FamilySettingsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)HardwareSizeGroupControl).EndInit();
            HardwareSizeGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)HardwareSizeLookUpEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)HangerTypeGroupControl).EndInit();
            HangerTypeGroupControl.ResumeLayout(false);
            HangerTypeGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)HangerTypeLookUpEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)AutoDetectTypeCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)HangerAttachmentLookUpEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)StrutConfigurationGroupControl).EndInit();
            StrutConfigurationGroupControl.ResumeLayout(false);
            StrutConfigurationGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)Tier1StrutTypeRadioGroup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Tier2StrutTypeRadioGroup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Tier3StrutTypeRadioGroup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Tier4StrutTypeRadioGroup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)StrutBackToBackPictureEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)StrutInvertedPictureEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)StrutStandardPictureEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Tier4StrutSizeLookUpEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Tier3StrutSizeLookUpEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Tier2StrutSizeLookUpEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Tier1StrutSizeLookUpEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Tier1PositionLookUpEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Tier2PositionLookUpEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Tier3PositionLookUpEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Tier4PositionLookUpEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)RodConfigurationGroupControl).EndInit();
            RodConfigurationGroupControl.ResumeLayout(false);
            RodConfigurationGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)UseBeamClampOnOffsetCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)BeamOffsetTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)GapDistanceTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)CenterRodGroupControl).EndInit();
            CenterRodGroupControl.ResumeLayout(false);
            CenterRodGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)CenterRodMinWidthTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)CenterRodMinWidthCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)CenterRodAllHangerCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)CenterRodNoneCheckEdit.Properties).EndInit();
            CollisionDetectionTabPage.ResumeLayout(false);
            CollisionDetectionTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)HighlightClashesCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)CollisionAdjustmentGroupControl).EndInit();
            CollisionAdjustmentGroupControl.ResumeLayout(false);
            CollisionAdjustmentGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)OverrideDistanceFromEndCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)MaximumStrutLengthTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)MaximumStretchTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)StretchIntervalTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)MaximumMovementTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)CollisionPreferenceLookUpEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)CollisionAdjustmentCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)MovementIntervalTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ToleranceComboBoxEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ProfileComboBoxEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ClashSettingsGroupControl).EndInit();
            ClashSettingsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ClashViewGroupControl).EndInit();
            ClashViewGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ClashViewComboBoxEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ClashColorGroupControl).EndInit();
            ClashColorGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ClashHighlightColorEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private DevExpress.Utils.ToolTipController DefaultToolTipController;
    }
}

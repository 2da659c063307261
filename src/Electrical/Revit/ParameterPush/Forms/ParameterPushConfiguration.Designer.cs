namespace alleBex.Electrical.Revit.ParameterPush.Forms
{
    internal sealed partial class ParameterPushConfiguration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            this.TabControl = new DevExpress.XtraTab.XtraTabControl();
            this.RunScheduleTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.WireSpecsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.WireSizeTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.OptionsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.ParallelRunGridControl = new DevExpress.XtraGrid.GridControl();
            this.RunGridControl = new DevExpress.XtraGrid.GridControl();
            this.RunGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.RunIdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RunStartGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RunFinishGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RunSizeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RunTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RunSystemGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RunParallelQuantityGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RunFeederIdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RunWireMaterialGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RunWireInsulationGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RunWireAmperageGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RunWireDescriptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RunConduitFillGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RunModeledLengthGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RunMakeupLengthGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RunWireLengthGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RunBendAngleGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RunStatusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ParallelRunGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ParallelRunNumberGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ParallelRunLengthGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ParallelRunStatusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.WireSpecGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.WireSpecGridControl = new DevExpress.XtraGrid.GridControl();
            this.WireSpecGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.WireSpecNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.WireSpecMaterialGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.WireSpecFeederIdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.WireSpecAmperageGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.WireSpecPhaseQuantityGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.WireSpecPhaseSizeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.WireSpecNeutralQuantityGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.WireSpecNeutralSizeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.WireSpecGroundQuantityGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.WireSpecGroundSizeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.WireSpecIsoGroundQuantityGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.WireSpecIsoGroundSizeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.WireSpecParallelQuantityGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.WireSpecConduitFillGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.WireSpecOptionsPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.WireSpecMaterialLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.WireSpecMaterialTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.WireSpecStandardLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.WireSpecStandardComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.WireSpecInsulationLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.WireSpecInsulationComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.WireSizeGridControl = new DevExpress.XtraGrid.GridControl();
            this.WireSizeGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.WireSizeMaterialGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.WireSizeInsulationGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AutomaticallyPushCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.RunIdNotAssignedCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.RunIdNotAssignedColorEdit = new DevExpress.XtraEditors.ColorEdit();
            this.RunIdDoesNotExistCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.RunIdDoesNotExistColorEdit = new DevExpress.XtraEditors.ColorEdit();
            this.SizeMismatchCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.SizeMismatchColorEdit = new DevExpress.XtraEditors.ColorEdit();
            this.StartMismatchCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.StartMismatchColorEdit = new DevExpress.XtraEditors.ColorEdit();
            this.FinishMismatchCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.FinishMismatchColorEdit = new DevExpress.XtraEditors.ColorEdit();
            this.TypeMismatchCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.TypeMismatchColorEdit = new DevExpress.XtraEditors.ColorEdit();
            this.SystemMismatchCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.SystemMismatchColorEdit = new DevExpress.XtraEditors.ColorEdit();
            this.WireDescriptionFormatLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.WireDescriptionFormatLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.BaseConduitFillOnGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.MaximumFillLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.MaximumFillSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.RunOptionsStatusGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.OnAssignRunIdLabel = new DevExpress.XtraEditors.LabelControl();
            this.StatusOnAssignLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.StatusGridControl = new DevExpress.XtraGrid.GridControl();
            this.StatusGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.StatusNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StatusColorColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SystemGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.EnableSystemColorsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.SystemColorGridControl = new DevExpress.XtraGrid.GridControl();
            this.SystemColorGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SystemColorNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PatternPopupContainerControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.PatternLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.RunGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RunGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParallelRunGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParallelRunGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WireSpecGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WireSpecGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WireSizeGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WireSizeGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SystemColorGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SystemColorGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // RunGridControl
            // 
            this.RunGridControl.MainView = this.RunGridView;
            this.RunGridControl.Name = "RunGridControl";
            this.RunGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.RunGridView});
            // 
            // RunGridView
            // 
            this.RunGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.RunIdGridColumn, this.RunStartGridColumn, this.RunFinishGridColumn, this.RunSizeGridColumn, this.RunTypeGridColumn, this.RunSystemGridColumn, this.RunParallelQuantityGridColumn, this.RunFeederIdGridColumn, this.RunWireMaterialGridColumn, this.RunWireInsulationGridColumn, this.RunWireAmperageGridColumn, this.RunWireDescriptionGridColumn, this.RunConduitFillGridColumn, this.RunModeledLengthGridColumn, this.RunMakeupLengthGridColumn, this.RunWireLengthGridColumn, this.RunBendAngleGridColumn, this.RunStatusGridColumn});
            this.RunGridView.GridControl = this.RunGridControl;
            this.RunGridView.Name = "RunGridView";
            // 
            // RunIdGridColumn
            // 
            this.RunIdGridColumn.Name = "RunIdGridColumn";
            this.RunIdGridColumn.Visible = true;
            this.RunIdGridColumn.VisibleIndex = 0;
            // 
            // RunStartGridColumn
            // 
            this.RunStartGridColumn.Name = "RunStartGridColumn";
            this.RunStartGridColumn.Visible = true;
            this.RunStartGridColumn.VisibleIndex = 1;
            // 
            // RunFinishGridColumn
            // 
            this.RunFinishGridColumn.Name = "RunFinishGridColumn";
            this.RunFinishGridColumn.Visible = true;
            this.RunFinishGridColumn.VisibleIndex = 2;
            // 
            // RunSizeGridColumn
            // 
            this.RunSizeGridColumn.Name = "RunSizeGridColumn";
            this.RunSizeGridColumn.Visible = true;
            this.RunSizeGridColumn.VisibleIndex = 3;
            // 
            // RunTypeGridColumn
            // 
            this.RunTypeGridColumn.Name = "RunTypeGridColumn";
            this.RunTypeGridColumn.Visible = true;
            this.RunTypeGridColumn.VisibleIndex = 4;
            // 
            // RunSystemGridColumn
            // 
            this.RunSystemGridColumn.Name = "RunSystemGridColumn";
            this.RunSystemGridColumn.Visible = true;
            this.RunSystemGridColumn.VisibleIndex = 5;
            // 
            // RunParallelQuantityGridColumn
            // 
            this.RunParallelQuantityGridColumn.Name = "RunParallelQuantityGridColumn";
            this.RunParallelQuantityGridColumn.Visible = true;
            this.RunParallelQuantityGridColumn.VisibleIndex = 6;
            // 
            // RunFeederIdGridColumn
            // 
            this.RunFeederIdGridColumn.Name = "RunFeederIdGridColumn";
            this.RunFeederIdGridColumn.Visible = true;
            this.RunFeederIdGridColumn.VisibleIndex = 7;
            // 
            // RunWireMaterialGridColumn
            // 
            this.RunWireMaterialGridColumn.Name = "RunWireMaterialGridColumn";
            this.RunWireMaterialGridColumn.Visible = true;
            this.RunWireMaterialGridColumn.VisibleIndex = 8;
            // 
            // RunWireInsulationGridColumn
            // 
            this.RunWireInsulationGridColumn.Name = "RunWireInsulationGridColumn";
            this.RunWireInsulationGridColumn.Visible = true;
            this.RunWireInsulationGridColumn.VisibleIndex = 9;
            // 
            // RunWireAmperageGridColumn
            // 
            this.RunWireAmperageGridColumn.Name = "RunWireAmperageGridColumn";
            this.RunWireAmperageGridColumn.Visible = true;
            this.RunWireAmperageGridColumn.VisibleIndex = 10;
            // 
            // RunWireDescriptionGridColumn
            // 
            this.RunWireDescriptionGridColumn.Name = "RunWireDescriptionGridColumn";
            this.RunWireDescriptionGridColumn.Visible = true;
            this.RunWireDescriptionGridColumn.VisibleIndex = 11;
            // 
            // RunConduitFillGridColumn
            // 
            this.RunConduitFillGridColumn.Name = "RunConduitFillGridColumn";
            this.RunConduitFillGridColumn.Visible = true;
            this.RunConduitFillGridColumn.VisibleIndex = 12;
            // 
            // RunModeledLengthGridColumn
            // 
            this.RunModeledLengthGridColumn.Name = "RunModeledLengthGridColumn";
            this.RunModeledLengthGridColumn.Visible = true;
            this.RunModeledLengthGridColumn.VisibleIndex = 13;
            // 
            // RunMakeupLengthGridColumn
            // 
            this.RunMakeupLengthGridColumn.Name = "RunMakeupLengthGridColumn";
            this.RunMakeupLengthGridColumn.Visible = true;
            this.RunMakeupLengthGridColumn.VisibleIndex = 14;
            // 
            // RunWireLengthGridColumn
            // 
            this.RunWireLengthGridColumn.Name = "RunWireLengthGridColumn";
            this.RunWireLengthGridColumn.Visible = true;
            this.RunWireLengthGridColumn.VisibleIndex = 15;
            // 
            // RunBendAngleGridColumn
            // 
            this.RunBendAngleGridColumn.Name = "RunBendAngleGridColumn";
            this.RunBendAngleGridColumn.Visible = true;
            this.RunBendAngleGridColumn.VisibleIndex = 16;
            // 
            // RunStatusGridColumn
            // 
            this.RunStatusGridColumn.Name = "RunStatusGridColumn";
            this.RunStatusGridColumn.Visible = true;
            this.RunStatusGridColumn.VisibleIndex = 17;
            // 
            // ParallelRunGridControl
            // 
            this.ParallelRunGridControl.MainView = this.ParallelRunGridView;
            this.ParallelRunGridControl.Name = "ParallelRunGridControl";
            this.ParallelRunGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ParallelRunGridView});
            // 
            // ParallelRunGridView
            // 
            this.ParallelRunGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ParallelRunNumberGridColumn, this.ParallelRunLengthGridColumn, this.ParallelRunStatusGridColumn});
            this.ParallelRunGridView.GridControl = this.ParallelRunGridControl;
            this.ParallelRunGridView.Name = "ParallelRunGridView";
            // 
            // ParallelRunNumberGridColumn
            // 
            this.ParallelRunNumberGridColumn.Name = "ParallelRunNumberGridColumn";
            this.ParallelRunNumberGridColumn.Visible = true;
            this.ParallelRunNumberGridColumn.VisibleIndex = 0;
            // 
            // ParallelRunLengthGridColumn
            // 
            this.ParallelRunLengthGridColumn.Name = "ParallelRunLengthGridColumn";
            this.ParallelRunLengthGridColumn.Visible = true;
            this.ParallelRunLengthGridColumn.VisibleIndex = 1;
            // 
            // ParallelRunStatusGridColumn
            // 
            this.ParallelRunStatusGridColumn.Name = "ParallelRunStatusGridColumn";
            this.ParallelRunStatusGridColumn.Visible = true;
            this.ParallelRunStatusGridColumn.VisibleIndex = 2;
            // 
            // WireSpecGridControl
            // 
            this.WireSpecGridControl.MainView = this.WireSpecGridView;
            this.WireSpecGridControl.Name = "WireSpecGridControl";
            this.WireSpecGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.WireSpecGridView});
            // 
            // WireSpecGridView
            // 
            this.WireSpecGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.WireSpecNameGridColumn, this.WireSpecMaterialGridColumn, this.WireSpecFeederIdGridColumn, this.WireSpecAmperageGridColumn, this.WireSpecPhaseQuantityGridColumn, this.WireSpecPhaseSizeGridColumn, this.WireSpecNeutralQuantityGridColumn, this.WireSpecNeutralSizeGridColumn, this.WireSpecGroundQuantityGridColumn, this.WireSpecGroundSizeGridColumn, this.WireSpecIsoGroundQuantityGridColumn, this.WireSpecIsoGroundSizeGridColumn, this.WireSpecParallelQuantityGridColumn, this.WireSpecConduitFillGridColumn});
            this.WireSpecGridView.GridControl = this.WireSpecGridControl;
            this.WireSpecGridView.Name = "WireSpecGridView";
            // 
            // WireSpecNameGridColumn
            // 
            this.WireSpecNameGridColumn.Name = "WireSpecNameGridColumn";
            this.WireSpecNameGridColumn.Visible = true;
            this.WireSpecNameGridColumn.VisibleIndex = 0;
            // 
            // WireSpecMaterialGridColumn
            // 
            this.WireSpecMaterialGridColumn.Name = "WireSpecMaterialGridColumn";
            this.WireSpecMaterialGridColumn.Visible = true;
            this.WireSpecMaterialGridColumn.VisibleIndex = 1;
            // 
            // WireSpecFeederIdGridColumn
            // 
            this.WireSpecFeederIdGridColumn.Name = "WireSpecFeederIdGridColumn";
            this.WireSpecFeederIdGridColumn.Visible = true;
            this.WireSpecFeederIdGridColumn.VisibleIndex = 2;
            // 
            // WireSpecAmperageGridColumn
            // 
            this.WireSpecAmperageGridColumn.Name = "WireSpecAmperageGridColumn";
            this.WireSpecAmperageGridColumn.Visible = true;
            this.WireSpecAmperageGridColumn.VisibleIndex = 3;
            // 
            // WireSpecPhaseQuantityGridColumn
            // 
            this.WireSpecPhaseQuantityGridColumn.Name = "WireSpecPhaseQuantityGridColumn";
            this.WireSpecPhaseQuantityGridColumn.Visible = true;
            this.WireSpecPhaseQuantityGridColumn.VisibleIndex = 4;
            // 
            // WireSpecPhaseSizeGridColumn
            // 
            this.WireSpecPhaseSizeGridColumn.Name = "WireSpecPhaseSizeGridColumn";
            this.WireSpecPhaseSizeGridColumn.Visible = true;
            this.WireSpecPhaseSizeGridColumn.VisibleIndex = 5;
            // 
            // WireSpecNeutralQuantityGridColumn
            // 
            this.WireSpecNeutralQuantityGridColumn.Name = "WireSpecNeutralQuantityGridColumn";
            this.WireSpecNeutralQuantityGridColumn.Visible = true;
            this.WireSpecNeutralQuantityGridColumn.VisibleIndex = 6;
            // 
            // WireSpecNeutralSizeGridColumn
            // 
            this.WireSpecNeutralSizeGridColumn.Name = "WireSpecNeutralSizeGridColumn";
            this.WireSpecNeutralSizeGridColumn.Visible = true;
            this.WireSpecNeutralSizeGridColumn.VisibleIndex = 7;
            // 
            // WireSpecGroundQuantityGridColumn
            // 
            this.WireSpecGroundQuantityGridColumn.Name = "WireSpecGroundQuantityGridColumn";
            this.WireSpecGroundQuantityGridColumn.Visible = true;
            this.WireSpecGroundQuantityGridColumn.VisibleIndex = 8;
            // 
            // WireSpecGroundSizeGridColumn
            // 
            this.WireSpecGroundSizeGridColumn.Name = "WireSpecGroundSizeGridColumn";
            this.WireSpecGroundSizeGridColumn.Visible = true;
            this.WireSpecGroundSizeGridColumn.VisibleIndex = 9;
            // 
            // WireSpecIsoGroundQuantityGridColumn
            // 
            this.WireSpecIsoGroundQuantityGridColumn.Name = "WireSpecIsoGroundQuantityGridColumn";
            this.WireSpecIsoGroundQuantityGridColumn.Visible = true;
            this.WireSpecIsoGroundQuantityGridColumn.VisibleIndex = 10;
            // 
            // WireSpecIsoGroundSizeGridColumn
            // 
            this.WireSpecIsoGroundSizeGridColumn.Name = "WireSpecIsoGroundSizeGridColumn";
            this.WireSpecIsoGroundSizeGridColumn.Visible = true;
            this.WireSpecIsoGroundSizeGridColumn.VisibleIndex = 11;
            // 
            // WireSpecParallelQuantityGridColumn
            // 
            this.WireSpecParallelQuantityGridColumn.Name = "WireSpecParallelQuantityGridColumn";
            this.WireSpecParallelQuantityGridColumn.Visible = true;
            this.WireSpecParallelQuantityGridColumn.VisibleIndex = 12;
            // 
            // WireSpecConduitFillGridColumn
            // 
            this.WireSpecConduitFillGridColumn.Name = "WireSpecConduitFillGridColumn";
            this.WireSpecConduitFillGridColumn.Visible = true;
            this.WireSpecConduitFillGridColumn.VisibleIndex = 13;
            // 
            // WireSizeGridControl
            // 
            this.WireSizeGridControl.MainView = this.WireSizeGridView;
            this.WireSizeGridControl.Name = "WireSizeGridControl";
            this.WireSizeGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.WireSizeGridView});
            // 
            // WireSizeGridView
            // 
            this.WireSizeGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.WireSizeMaterialGridColumn, this.WireSizeInsulationGridColumn});
            this.WireSizeGridView.GridControl = this.WireSizeGridControl;
            this.WireSizeGridView.Name = "WireSizeGridView";
            // 
            // WireSizeMaterialGridColumn
            // 
            this.WireSizeMaterialGridColumn.Name = "WireSizeMaterialGridColumn";
            this.WireSizeMaterialGridColumn.Visible = true;
            this.WireSizeMaterialGridColumn.VisibleIndex = 0;
            // 
            // WireSizeInsulationGridColumn
            // 
            this.WireSizeInsulationGridColumn.Name = "WireSizeInsulationGridColumn";
            this.WireSizeInsulationGridColumn.Visible = true;
            this.WireSizeInsulationGridColumn.VisibleIndex = 1;
            // 
            // StatusGridControl
            // 
            this.StatusGridControl.MainView = this.StatusGridView;
            this.StatusGridControl.Name = "StatusGridControl";
            this.StatusGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.StatusGridView});
            // 
            // StatusGridView
            // 
            this.StatusGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.StatusNameGridColumn, this.StatusColorColumn});
            this.StatusGridView.GridControl = this.StatusGridControl;
            this.StatusGridView.Name = "StatusGridView";
            // 
            // StatusNameGridColumn
            // 
            this.StatusNameGridColumn.Name = "StatusNameGridColumn";
            this.StatusNameGridColumn.Visible = true;
            this.StatusNameGridColumn.VisibleIndex = 0;
            // 
            // StatusColorColumn
            // 
            this.StatusColorColumn.Name = "StatusColorColumn";
            this.StatusColorColumn.Visible = true;
            this.StatusColorColumn.VisibleIndex = 1;
            // 
            // SystemColorGridControl
            // 
            this.SystemColorGridControl.MainView = this.SystemColorGridView;
            this.SystemColorGridControl.Name = "SystemColorGridControl";
            this.SystemColorGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.SystemColorGridView});
            // 
            // SystemColorGridView
            // 
            this.SystemColorGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.SystemColorNameGridColumn});
            this.SystemColorGridView.GridControl = this.SystemColorGridControl;
            this.SystemColorGridView.Name = "SystemColorGridView";
            // 
            // SystemColorNameGridColumn
            // 
            this.SystemColorNameGridColumn.Name = "SystemColorNameGridColumn";
            this.SystemColorNameGridColumn.Visible = true;
            this.SystemColorNameGridColumn.VisibleIndex = 0;
            // 
            // TabControl
            // 
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl.Name = "TabControl";
            // 
            // RunScheduleTabPage
            // 
            this.RunScheduleTabPage.Location = new System.Drawing.Point(12, 12);
            this.RunScheduleTabPage.Name = "RunScheduleTabPage";
            // 
            // WireSpecsTabPage
            // 
            this.WireSpecsTabPage.Location = new System.Drawing.Point(12, 40);
            this.WireSpecsTabPage.Name = "WireSpecsTabPage";
            // 
            // WireSizeTabPage
            // 
            this.WireSizeTabPage.Location = new System.Drawing.Point(12, 68);
            this.WireSizeTabPage.Name = "WireSizeTabPage";
            // 
            // OptionsTabPage
            // 
            this.OptionsTabPage.Location = new System.Drawing.Point(12, 96);
            this.OptionsTabPage.Name = "OptionsTabPage";
            // 
            // ParallelRunGridControl
            // 
            this.ParallelRunGridControl.Height = 150;
            this.ParallelRunGridControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            // 
            // RunGridControl
            // 
            this.RunGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // WireSpecGroupControl
            // 
            this.WireSpecGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WireSpecGroupControl.Name = "WireSpecGroupControl";
            // 
            // WireSpecGridControl
            // 
            this.WireSpecGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // WireSpecOptionsPanelControl
            // 
            this.WireSpecOptionsPanelControl.Height = 96;
            this.WireSpecOptionsPanelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.WireSpecOptionsPanelControl.Name = "WireSpecOptionsPanelControl";
            // 
            // WireSpecMaterialLabelControl
            // 
            this.WireSpecMaterialLabelControl.Location = new System.Drawing.Point(12, 12);
            this.WireSpecMaterialLabelControl.Name = "WireSpecMaterialLabelControl";
            // 
            // WireSpecMaterialTextEdit
            // 
            this.WireSpecMaterialTextEdit.Location = new System.Drawing.Point(160, 12);
            this.WireSpecMaterialTextEdit.Size = new System.Drawing.Size(200, 22);
            this.WireSpecMaterialTextEdit.Name = "WireSpecMaterialTextEdit";
            // 
            // WireSpecStandardLabelControl
            // 
            this.WireSpecStandardLabelControl.Location = new System.Drawing.Point(12, 40);
            this.WireSpecStandardLabelControl.Name = "WireSpecStandardLabelControl";
            // 
            // WireSpecStandardComboBoxEdit
            // 
            this.WireSpecStandardComboBoxEdit.Location = new System.Drawing.Point(160, 40);
            this.WireSpecStandardComboBoxEdit.Size = new System.Drawing.Size(200, 22);
            this.WireSpecStandardComboBoxEdit.Name = "WireSpecStandardComboBoxEdit";
            // 
            // WireSpecInsulationLabelControl
            // 
            this.WireSpecInsulationLabelControl.Location = new System.Drawing.Point(12, 68);
            this.WireSpecInsulationLabelControl.Name = "WireSpecInsulationLabelControl";
            // 
            // WireSpecInsulationComboBoxEdit
            // 
            this.WireSpecInsulationComboBoxEdit.Location = new System.Drawing.Point(160, 68);
            this.WireSpecInsulationComboBoxEdit.Size = new System.Drawing.Size(200, 22);
            this.WireSpecInsulationComboBoxEdit.Name = "WireSpecInsulationComboBoxEdit";
            // 
            // WireSizeGridControl
            // 
            this.WireSizeGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // AutomaticallyPushCheckEdit
            // 
            this.AutomaticallyPushCheckEdit.Location = new System.Drawing.Point(12, 12);
            this.AutomaticallyPushCheckEdit.Size = new System.Drawing.Size(300, 22);
            this.AutomaticallyPushCheckEdit.Name = "AutomaticallyPushCheckEdit";
            // 
            // RunIdNotAssignedCheckEdit
            // 
            this.RunIdNotAssignedCheckEdit.Location = new System.Drawing.Point(12, 40);
            this.RunIdNotAssignedCheckEdit.Size = new System.Drawing.Size(300, 22);
            this.RunIdNotAssignedCheckEdit.Name = "RunIdNotAssignedCheckEdit";
            // 
            // RunIdNotAssignedColorEdit
            // 
            this.RunIdNotAssignedColorEdit.Location = new System.Drawing.Point(320, 40);
            this.RunIdNotAssignedColorEdit.Size = new System.Drawing.Size(100, 22);
            this.RunIdNotAssignedColorEdit.Name = "RunIdNotAssignedColorEdit";
            // 
            // RunIdDoesNotExistCheckEdit
            // 
            this.RunIdDoesNotExistCheckEdit.Location = new System.Drawing.Point(12, 68);
            this.RunIdDoesNotExistCheckEdit.Size = new System.Drawing.Size(300, 22);
            this.RunIdDoesNotExistCheckEdit.Name = "RunIdDoesNotExistCheckEdit";
            // 
            // RunIdDoesNotExistColorEdit
            // 
            this.RunIdDoesNotExistColorEdit.Location = new System.Drawing.Point(320, 68);
            this.RunIdDoesNotExistColorEdit.Size = new System.Drawing.Size(100, 22);
            this.RunIdDoesNotExistColorEdit.Name = "RunIdDoesNotExistColorEdit";
            // 
            // SizeMismatchCheckEdit
            // 
            this.SizeMismatchCheckEdit.Location = new System.Drawing.Point(12, 96);
            this.SizeMismatchCheckEdit.Size = new System.Drawing.Size(300, 22);
            this.SizeMismatchCheckEdit.Name = "SizeMismatchCheckEdit";
            // 
            // SizeMismatchColorEdit
            // 
            this.SizeMismatchColorEdit.Location = new System.Drawing.Point(320, 96);
            this.SizeMismatchColorEdit.Size = new System.Drawing.Size(100, 22);
            this.SizeMismatchColorEdit.Name = "SizeMismatchColorEdit";
            // 
            // StartMismatchCheckEdit
            // 
            this.StartMismatchCheckEdit.Location = new System.Drawing.Point(12, 124);
            this.StartMismatchCheckEdit.Size = new System.Drawing.Size(300, 22);
            this.StartMismatchCheckEdit.Name = "StartMismatchCheckEdit";
            // 
            // StartMismatchColorEdit
            // 
            this.StartMismatchColorEdit.Location = new System.Drawing.Point(320, 124);
            this.StartMismatchColorEdit.Size = new System.Drawing.Size(100, 22);
            this.StartMismatchColorEdit.Name = "StartMismatchColorEdit";
            // 
            // FinishMismatchCheckEdit
            // 
            this.FinishMismatchCheckEdit.Location = new System.Drawing.Point(12, 152);
            this.FinishMismatchCheckEdit.Size = new System.Drawing.Size(300, 22);
            this.FinishMismatchCheckEdit.Name = "FinishMismatchCheckEdit";
            // 
            // FinishMismatchColorEdit
            // 
            this.FinishMismatchColorEdit.Location = new System.Drawing.Point(320, 152);
            this.FinishMismatchColorEdit.Size = new System.Drawing.Size(100, 22);
            this.FinishMismatchColorEdit.Name = "FinishMismatchColorEdit";
            // 
            // TypeMismatchCheckEdit
            // 
            this.TypeMismatchCheckEdit.Location = new System.Drawing.Point(12, 180);
            this.TypeMismatchCheckEdit.Size = new System.Drawing.Size(300, 22);
            this.TypeMismatchCheckEdit.Name = "TypeMismatchCheckEdit";
            // 
            // TypeMismatchColorEdit
            // 
            this.TypeMismatchColorEdit.Location = new System.Drawing.Point(320, 180);
            this.TypeMismatchColorEdit.Size = new System.Drawing.Size(100, 22);
            this.TypeMismatchColorEdit.Name = "TypeMismatchColorEdit";
            // 
            // SystemMismatchCheckEdit
            // 
            this.SystemMismatchCheckEdit.Location = new System.Drawing.Point(12, 208);
            this.SystemMismatchCheckEdit.Size = new System.Drawing.Size(300, 22);
            this.SystemMismatchCheckEdit.Name = "SystemMismatchCheckEdit";
            // 
            // SystemMismatchColorEdit
            // 
            this.SystemMismatchColorEdit.Location = new System.Drawing.Point(320, 208);
            this.SystemMismatchColorEdit.Size = new System.Drawing.Size(100, 22);
            this.SystemMismatchColorEdit.Name = "SystemMismatchColorEdit";
            // 
            // WireDescriptionFormatLabelControl
            // 
            this.WireDescriptionFormatLabelControl.Location = new System.Drawing.Point(12, 236);
            this.WireDescriptionFormatLabelControl.Name = "WireDescriptionFormatLabelControl";
            // 
            // WireDescriptionFormatLookUpEdit
            // 
            this.WireDescriptionFormatLookUpEdit.Location = new System.Drawing.Point(160, 236);
            this.WireDescriptionFormatLookUpEdit.Size = new System.Drawing.Size(200, 22);
            this.WireDescriptionFormatLookUpEdit.Name = "WireDescriptionFormatLookUpEdit";
            // 
            // BaseConduitFillOnGroupControl
            // 
            this.BaseConduitFillOnGroupControl.Location = new System.Drawing.Point(12, 264);
            this.BaseConduitFillOnGroupControl.Size = new System.Drawing.Size(430, 62);
            this.BaseConduitFillOnGroupControl.Name = "BaseConduitFillOnGroupControl";
            // 
            // MaximumFillLabelControl
            // 
            this.MaximumFillLabelControl.Location = new System.Drawing.Point(12, 28);
            this.MaximumFillLabelControl.Name = "MaximumFillLabelControl";
            // 
            // MaximumFillSpinEdit
            // 
            this.MaximumFillSpinEdit.Location = new System.Drawing.Point(160, 28);
            this.MaximumFillSpinEdit.Size = new System.Drawing.Size(100, 22);
            this.MaximumFillSpinEdit.Name = "MaximumFillSpinEdit";
            // 
            // RunOptionsStatusGroupControl
            // 
            this.RunOptionsStatusGroupControl.Location = new System.Drawing.Point(12, 334);
            this.RunOptionsStatusGroupControl.Size = new System.Drawing.Size(430, 192);
            this.RunOptionsStatusGroupControl.Name = "RunOptionsStatusGroupControl";
            // 
            // OnAssignRunIdLabel
            // 
            this.OnAssignRunIdLabel.Location = new System.Drawing.Point(12, 28);
            this.OnAssignRunIdLabel.Name = "OnAssignRunIdLabel";
            // 
            // StatusOnAssignLookUpEdit
            // 
            this.StatusOnAssignLookUpEdit.Location = new System.Drawing.Point(160, 28);
            this.StatusOnAssignLookUpEdit.Size = new System.Drawing.Size(200, 22);
            this.StatusOnAssignLookUpEdit.Name = "StatusOnAssignLookUpEdit";
            // 
            // StatusGridControl
            // 
            this.StatusGridControl.Location = new System.Drawing.Point(12, 56);
            this.StatusGridControl.Size = new System.Drawing.Size(400, 132);
            // 
            // SystemGroupControl
            // 
            this.SystemGroupControl.Location = new System.Drawing.Point(12, 534);
            this.SystemGroupControl.Size = new System.Drawing.Size(430, 192);
            this.SystemGroupControl.Name = "SystemGroupControl";
            // 
            // EnableSystemColorsCheckEdit
            // 
            this.EnableSystemColorsCheckEdit.Location = new System.Drawing.Point(12, 28);
            this.EnableSystemColorsCheckEdit.Size = new System.Drawing.Size(300, 22);
            this.EnableSystemColorsCheckEdit.Name = "EnableSystemColorsCheckEdit";
            // 
            // SystemColorGridControl
            // 
            this.SystemColorGridControl.Location = new System.Drawing.Point(12, 56);
            this.SystemColorGridControl.Size = new System.Drawing.Size(400, 132);
            // 
            // PatternPopupContainerControl
            // 
            this.PatternPopupContainerControl.Name = "PatternPopupContainerControl";
            // 
            // PatternLookUpEdit
            // 
            this.PatternLookUpEdit.Location = new System.Drawing.Point(12, 12);
            this.PatternLookUpEdit.Size = new System.Drawing.Size(200, 22);
            this.PatternLookUpEdit.Name = "PatternLookUpEdit";
            this.Controls.Add(this.TabControl);
            this.TabControl.Controls.Add(this.RunScheduleTabPage);
            this.TabControl.Controls.Add(this.WireSpecsTabPage);
            this.TabControl.Controls.Add(this.WireSizeTabPage);
            this.TabControl.Controls.Add(this.OptionsTabPage);
            this.RunScheduleTabPage.Controls.Add(this.RunGridControl);
            this.RunScheduleTabPage.Controls.Add(this.ParallelRunGridControl);
            this.WireSpecsTabPage.Controls.Add(this.WireSpecGroupControl);
            this.WireSpecsTabPage.Controls.Add(this.WireSpecOptionsPanelControl);
            this.WireSpecGroupControl.Controls.Add(this.WireSpecGridControl);
            this.WireSpecOptionsPanelControl.Controls.Add(this.WireSpecMaterialLabelControl);
            this.WireSpecOptionsPanelControl.Controls.Add(this.WireSpecMaterialTextEdit);
            this.WireSpecOptionsPanelControl.Controls.Add(this.WireSpecStandardLabelControl);
            this.WireSpecOptionsPanelControl.Controls.Add(this.WireSpecStandardComboBoxEdit);
            this.WireSpecOptionsPanelControl.Controls.Add(this.WireSpecInsulationLabelControl);
            this.WireSpecOptionsPanelControl.Controls.Add(this.WireSpecInsulationComboBoxEdit);
            this.WireSizeTabPage.Controls.Add(this.WireSizeGridControl);
            this.OptionsTabPage.Controls.Add(this.AutomaticallyPushCheckEdit);
            this.OptionsTabPage.Controls.Add(this.RunIdNotAssignedCheckEdit);
            this.OptionsTabPage.Controls.Add(this.RunIdNotAssignedColorEdit);
            this.OptionsTabPage.Controls.Add(this.RunIdDoesNotExistCheckEdit);
            this.OptionsTabPage.Controls.Add(this.RunIdDoesNotExistColorEdit);
            this.OptionsTabPage.Controls.Add(this.SizeMismatchCheckEdit);
            this.OptionsTabPage.Controls.Add(this.SizeMismatchColorEdit);
            this.OptionsTabPage.Controls.Add(this.StartMismatchCheckEdit);
            this.OptionsTabPage.Controls.Add(this.StartMismatchColorEdit);
            this.OptionsTabPage.Controls.Add(this.FinishMismatchCheckEdit);
            this.OptionsTabPage.Controls.Add(this.FinishMismatchColorEdit);
            this.OptionsTabPage.Controls.Add(this.TypeMismatchCheckEdit);
            this.OptionsTabPage.Controls.Add(this.TypeMismatchColorEdit);
            this.OptionsTabPage.Controls.Add(this.SystemMismatchCheckEdit);
            this.OptionsTabPage.Controls.Add(this.SystemMismatchColorEdit);
            this.OptionsTabPage.Controls.Add(this.WireDescriptionFormatLabelControl);
            this.OptionsTabPage.Controls.Add(this.WireDescriptionFormatLookUpEdit);
            this.OptionsTabPage.Controls.Add(this.BaseConduitFillOnGroupControl);
            this.OptionsTabPage.Controls.Add(this.RunOptionsStatusGroupControl);
            this.OptionsTabPage.Controls.Add(this.SystemGroupControl);
            this.BaseConduitFillOnGroupControl.Controls.Add(this.MaximumFillLabelControl);
            this.BaseConduitFillOnGroupControl.Controls.Add(this.MaximumFillSpinEdit);
            this.RunOptionsStatusGroupControl.Controls.Add(this.OnAssignRunIdLabel);
            this.RunOptionsStatusGroupControl.Controls.Add(this.StatusOnAssignLookUpEdit);
            this.RunOptionsStatusGroupControl.Controls.Add(this.StatusGridControl);
            this.SystemGroupControl.Controls.Add(this.EnableSystemColorsCheckEdit);
            this.SystemGroupControl.Controls.Add(this.SystemColorGridControl);
            this.PatternPopupContainerControl.Controls.Add(this.PatternLookUpEdit);
            // 
            // ParameterPushConfiguration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Name = "ParameterPushConfiguration";
            ((System.ComponentModel.ISupportInitialize)(this.RunGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RunGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParallelRunGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParallelRunGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WireSpecGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WireSpecGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WireSizeGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WireSizeGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SystemColorGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SystemColorGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl TabControl;
        private DevExpress.XtraTab.XtraTabPage RunScheduleTabPage;
        private DevExpress.XtraTab.XtraTabPage WireSpecsTabPage;
        private DevExpress.XtraTab.XtraTabPage WireSizeTabPage;
        private DevExpress.XtraTab.XtraTabPage OptionsTabPage;
        private DevExpress.XtraGrid.GridControl ParallelRunGridControl;
        private DevExpress.XtraGrid.GridControl RunGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView RunGridView;
        private DevExpress.XtraGrid.Columns.GridColumn RunIdGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RunStartGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RunFinishGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RunSizeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RunTypeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RunSystemGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RunParallelQuantityGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RunFeederIdGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RunWireMaterialGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RunWireInsulationGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RunWireAmperageGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RunWireDescriptionGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RunConduitFillGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RunModeledLengthGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RunMakeupLengthGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RunWireLengthGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RunBendAngleGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RunStatusGridColumn;
        private DevExpress.XtraGrid.Views.Grid.GridView ParallelRunGridView;
        private DevExpress.XtraGrid.Columns.GridColumn ParallelRunNumberGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ParallelRunLengthGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ParallelRunStatusGridColumn;
        private DevExpress.XtraEditors.GroupControl WireSpecGroupControl;
        private DevExpress.XtraGrid.GridControl WireSpecGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView WireSpecGridView;
        private DevExpress.XtraGrid.Columns.GridColumn WireSpecNameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn WireSpecMaterialGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn WireSpecFeederIdGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn WireSpecAmperageGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn WireSpecPhaseQuantityGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn WireSpecPhaseSizeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn WireSpecNeutralQuantityGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn WireSpecNeutralSizeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn WireSpecGroundQuantityGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn WireSpecGroundSizeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn WireSpecIsoGroundQuantityGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn WireSpecIsoGroundSizeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn WireSpecParallelQuantityGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn WireSpecConduitFillGridColumn;
        private DevExpress.XtraEditors.PanelControl WireSpecOptionsPanelControl;
        private DevExpress.XtraEditors.LabelControl WireSpecMaterialLabelControl;
        private DevExpress.XtraEditors.TextEdit WireSpecMaterialTextEdit;
        private DevExpress.XtraEditors.LabelControl WireSpecStandardLabelControl;
        private DevExpress.XtraEditors.ComboBoxEdit WireSpecStandardComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl WireSpecInsulationLabelControl;
        private DevExpress.XtraEditors.ComboBoxEdit WireSpecInsulationComboBoxEdit;
        private DevExpress.XtraGrid.GridControl WireSizeGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView WireSizeGridView;
        private DevExpress.XtraGrid.Columns.GridColumn WireSizeMaterialGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn WireSizeInsulationGridColumn;
        private DevExpress.XtraEditors.CheckEdit AutomaticallyPushCheckEdit;
        private DevExpress.XtraEditors.CheckEdit RunIdNotAssignedCheckEdit;
        private DevExpress.XtraEditors.ColorEdit RunIdNotAssignedColorEdit;
        private DevExpress.XtraEditors.CheckEdit RunIdDoesNotExistCheckEdit;
        private DevExpress.XtraEditors.ColorEdit RunIdDoesNotExistColorEdit;
        private DevExpress.XtraEditors.CheckEdit SizeMismatchCheckEdit;
        private DevExpress.XtraEditors.ColorEdit SizeMismatchColorEdit;
        private DevExpress.XtraEditors.CheckEdit StartMismatchCheckEdit;
        private DevExpress.XtraEditors.ColorEdit StartMismatchColorEdit;
        private DevExpress.XtraEditors.CheckEdit FinishMismatchCheckEdit;
        private DevExpress.XtraEditors.ColorEdit FinishMismatchColorEdit;
        private DevExpress.XtraEditors.CheckEdit TypeMismatchCheckEdit;
        private DevExpress.XtraEditors.ColorEdit TypeMismatchColorEdit;
        private DevExpress.XtraEditors.CheckEdit SystemMismatchCheckEdit;
        private DevExpress.XtraEditors.ColorEdit SystemMismatchColorEdit;
        private DevExpress.XtraEditors.LabelControl WireDescriptionFormatLabelControl;
        private DevExpress.XtraEditors.LookUpEdit WireDescriptionFormatLookUpEdit;
        private DevExpress.XtraEditors.GroupControl BaseConduitFillOnGroupControl;
        private DevExpress.XtraEditors.LabelControl MaximumFillLabelControl;
        private DevExpress.XtraEditors.SpinEdit MaximumFillSpinEdit;
        private DevExpress.XtraEditors.GroupControl RunOptionsStatusGroupControl;
        private DevExpress.XtraEditors.LabelControl OnAssignRunIdLabel;
        private DevExpress.XtraEditors.LookUpEdit StatusOnAssignLookUpEdit;
        private DevExpress.XtraGrid.GridControl StatusGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView StatusGridView;
        private DevExpress.XtraGrid.Columns.GridColumn StatusNameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn StatusColorColumn;
        private DevExpress.XtraEditors.GroupControl SystemGroupControl;
        private DevExpress.XtraEditors.CheckEdit EnableSystemColorsCheckEdit;
        private DevExpress.XtraGrid.GridControl SystemColorGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView SystemColorGridView;
        private DevExpress.XtraGrid.Columns.GridColumn SystemColorNameGridColumn;
        private DevExpress.XtraEditors.PopupContainerControl PatternPopupContainerControl;
        private DevExpress.XtraEditors.LookUpEdit PatternLookUpEdit;
    }
}

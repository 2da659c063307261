namespace alleBex.Core.Revit.Utilities.Forms
{
	internal sealed partial class ExportUtilityDialog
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
			this.RunButton = new DevExpress.XtraEditors.SimpleButton();
			this.SourceTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.DestinationTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.OptionsDWFTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.OptionsDWGTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.OptionsDXFTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.OptionsIFCTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.OptionsNWCTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.OptionsPDFTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.PreviewTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.SourceInfoLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.SourceFiltersGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.SourceFiltersGridControl = new DevExpress.XtraGrid.GridControl();
			this.SourceFiltersGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.SourceFilterGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.SourceFilterEnabledGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.SourceFilterRepositoryItemSelectionFilterEditButton = new alleBex.Core.Revit.SelectionFilter.RepositoryItemSelectionFilterEditButton();
			this.SourceItemsGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.SourceItemsGridControl = new DevExpress.XtraGrid.GridControl();
			this.SourceItemsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.SourceItemsTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.SourceItemsSubTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.SourceItemsNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.SourceItemsNumberGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.DestinationsGridControl = new DevExpress.XtraGrid.GridControl();
			this.DestinationsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.DestinationGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.DestinationLocationGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.DestinationFilterGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.DestinationFormatGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.DestinationEnabledGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.DestinationOutputToRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.DestinationLocationRepositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.DestinationRepositoryItemSelectionFilterEditButton = new alleBex.Core.Revit.SelectionFilter.RepositoryItemSelectionFilterEditButton();
			this.DestinationFormatRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.DestinationNamesPanelControl = new DevExpress.XtraEditors.PanelControl();
			this.DestinationSheetLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.DestinationSheetDynamicNameTextEdit = new alleBex.ExportItem();
			this.DestinationViewLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.DestinationViewDynamicNameTextEdit = new alleBex.ExportItem();
			this.OptionsDWFPaperFormatLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.OptionsDWFImageQualityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.OptionsDWFOrientationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.OptionsDWFResetButton = new DevExpress.XtraEditors.SimpleButton();
			this.DWGExportUtilityAutoCadExporterOptionsControl = new ExportUtilityAutoCadExporterOptionsControl();
			this.DXFExportUtilityAutoCadExporterOptionsControl = new ExportUtilityAutoCadExporterOptionsControl();
			this.OptionsIFCFileVersionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.OptionsIFCResetButton = new DevExpress.XtraEditors.SimpleButton();
			this.OptionsNWCCoordinatesLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.OptionsNWCParametersLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.OptionsNWCResetButton = new DevExpress.XtraEditors.SimpleButton();
			this.OptionsPDFPanelControl = new DevExpress.XtraEditors.PanelControl();
			this.OptionsPDFZoomGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.OptionsPDFPaperFormatLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.OptionsPDFOrientationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.OptionsPDFColorDepthLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.OptionsPDFRasterQualityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.OptionsPDFResetButton = new DevExpress.XtraEditors.SimpleButton();
			this.PDFExportNotAvailableLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.PreviewGridControl = new DevExpress.XtraGrid.GridControl();
			this.PreviewGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.PreviewTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.PreviewSubTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.PreviewNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.PreviewNumberGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.PreviewOutputNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.PreviewDestinationsGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.SourceFiltersGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SourceFiltersGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SourceItemsGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SourceItemsGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DestinationsGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DestinationsGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PreviewGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PreviewGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// SourceFiltersGridControl
			// 
			this.SourceFiltersGridControl.MainView = this.SourceFiltersGridView;
			this.SourceFiltersGridControl.Name = "SourceFiltersGridControl";
			this.SourceFiltersGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.SourceFilterRepositoryItemSelectionFilterEditButton});
			this.SourceFiltersGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.SourceFiltersGridView});
			// 
			// SourceFiltersGridView
			// 
			this.SourceFiltersGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.SourceFilterGridColumn, this.SourceFilterEnabledGridColumn});
			this.SourceFiltersGridView.GridControl = this.SourceFiltersGridControl;
			this.SourceFiltersGridView.Name = "SourceFiltersGridView";
			// 
			// SourceFilterGridColumn
			// 
			this.SourceFilterGridColumn.Name = "SourceFilterGridColumn";
			this.SourceFilterGridColumn.Visible = true;
			this.SourceFilterGridColumn.VisibleIndex = 0;
			// 
			// SourceFilterEnabledGridColumn
			// 
			this.SourceFilterEnabledGridColumn.Name = "SourceFilterEnabledGridColumn";
			this.SourceFilterEnabledGridColumn.Visible = true;
			this.SourceFilterEnabledGridColumn.VisibleIndex = 1;
			// 
			// SourceItemsGridControl
			// 
			this.SourceItemsGridControl.MainView = this.SourceItemsGridView;
			this.SourceItemsGridControl.Name = "SourceItemsGridControl";
			this.SourceItemsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.SourceItemsGridView});
			// 
			// SourceItemsGridView
			// 
			this.SourceItemsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.SourceItemsTypeGridColumn, this.SourceItemsSubTypeGridColumn, this.SourceItemsNameGridColumn, this.SourceItemsNumberGridColumn});
			this.SourceItemsGridView.GridControl = this.SourceItemsGridControl;
			this.SourceItemsGridView.Name = "SourceItemsGridView";
			// 
			// SourceItemsTypeGridColumn
			// 
			this.SourceItemsTypeGridColumn.Name = "SourceItemsTypeGridColumn";
			this.SourceItemsTypeGridColumn.Visible = true;
			this.SourceItemsTypeGridColumn.VisibleIndex = 0;
			// 
			// SourceItemsSubTypeGridColumn
			// 
			this.SourceItemsSubTypeGridColumn.Name = "SourceItemsSubTypeGridColumn";
			this.SourceItemsSubTypeGridColumn.Visible = true;
			this.SourceItemsSubTypeGridColumn.VisibleIndex = 1;
			// 
			// SourceItemsNameGridColumn
			// 
			this.SourceItemsNameGridColumn.Name = "SourceItemsNameGridColumn";
			this.SourceItemsNameGridColumn.Visible = true;
			this.SourceItemsNameGridColumn.VisibleIndex = 2;
			// 
			// SourceItemsNumberGridColumn
			// 
			this.SourceItemsNumberGridColumn.Name = "SourceItemsNumberGridColumn";
			this.SourceItemsNumberGridColumn.Visible = true;
			this.SourceItemsNumberGridColumn.VisibleIndex = 3;
			// 
			// DestinationsGridControl
			// 
			this.DestinationsGridControl.MainView = this.DestinationsGridView;
			this.DestinationsGridControl.Name = "DestinationsGridControl";
			this.DestinationsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.DestinationOutputToRepositoryItemLookUpEdit, this.DestinationLocationRepositoryItemButtonEdit, this.DestinationRepositoryItemSelectionFilterEditButton, this.DestinationFormatRepositoryItemComboBox});
			this.DestinationsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.DestinationsGridView});
			// 
			// DestinationsGridView
			// 
			this.DestinationsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.DestinationGridColumn, this.DestinationLocationGridColumn, this.DestinationFilterGridColumn, this.DestinationFormatGridColumn, this.DestinationEnabledGridColumn});
			this.DestinationsGridView.GridControl = this.DestinationsGridControl;
			this.DestinationsGridView.Name = "DestinationsGridView";
			// 
			// DestinationGridColumn
			// 
			this.DestinationGridColumn.ColumnEdit = this.DestinationOutputToRepositoryItemLookUpEdit;
			this.DestinationGridColumn.Name = "DestinationGridColumn";
			this.DestinationGridColumn.Visible = true;
			this.DestinationGridColumn.VisibleIndex = 0;
			// 
			// DestinationLocationGridColumn
			// 
			this.DestinationLocationGridColumn.ColumnEdit = this.DestinationLocationRepositoryItemButtonEdit;
			this.DestinationLocationGridColumn.Name = "DestinationLocationGridColumn";
			this.DestinationLocationGridColumn.Visible = true;
			this.DestinationLocationGridColumn.VisibleIndex = 1;
			// 
			// DestinationFilterGridColumn
			// 
			this.DestinationFilterGridColumn.ColumnEdit = this.DestinationRepositoryItemSelectionFilterEditButton;
			this.DestinationFilterGridColumn.Name = "DestinationFilterGridColumn";
			this.DestinationFilterGridColumn.Visible = true;
			this.DestinationFilterGridColumn.VisibleIndex = 2;
			// 
			// DestinationFormatGridColumn
			// 
			this.DestinationFormatGridColumn.ColumnEdit = this.DestinationFormatRepositoryItemComboBox;
			this.DestinationFormatGridColumn.Name = "DestinationFormatGridColumn";
			this.DestinationFormatGridColumn.Visible = true;
			this.DestinationFormatGridColumn.VisibleIndex = 3;
			// 
			// DestinationEnabledGridColumn
			// 
			this.DestinationEnabledGridColumn.Name = "DestinationEnabledGridColumn";
			this.DestinationEnabledGridColumn.Visible = true;
			this.DestinationEnabledGridColumn.VisibleIndex = 4;
			// 
			// PreviewGridControl
			// 
			this.PreviewGridControl.MainView = this.PreviewGridView;
			this.PreviewGridControl.Name = "PreviewGridControl";
			this.PreviewGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.PreviewGridView});
			// 
			// PreviewGridView
			// 
			this.PreviewGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.PreviewTypeGridColumn, this.PreviewSubTypeGridColumn, this.PreviewNameGridColumn, this.PreviewNumberGridColumn, this.PreviewOutputNameGridColumn, this.PreviewDestinationsGridColumn});
			this.PreviewGridView.GridControl = this.PreviewGridControl;
			this.PreviewGridView.Name = "PreviewGridView";
			// 
			// PreviewTypeGridColumn
			// 
			this.PreviewTypeGridColumn.Name = "PreviewTypeGridColumn";
			this.PreviewTypeGridColumn.Visible = true;
			this.PreviewTypeGridColumn.VisibleIndex = 0;
			// 
			// PreviewSubTypeGridColumn
			// 
			this.PreviewSubTypeGridColumn.Name = "PreviewSubTypeGridColumn";
			this.PreviewSubTypeGridColumn.Visible = true;
			this.PreviewSubTypeGridColumn.VisibleIndex = 1;
			// 
			// PreviewNameGridColumn
			// 
			this.PreviewNameGridColumn.Name = "PreviewNameGridColumn";
			this.PreviewNameGridColumn.Visible = true;
			this.PreviewNameGridColumn.VisibleIndex = 2;
			// 
			// PreviewNumberGridColumn
			// 
			this.PreviewNumberGridColumn.Name = "PreviewNumberGridColumn";
			this.PreviewNumberGridColumn.Visible = true;
			this.PreviewNumberGridColumn.VisibleIndex = 3;
			// 
			// PreviewOutputNameGridColumn
			// 
			this.PreviewOutputNameGridColumn.Name = "PreviewOutputNameGridColumn";
			this.PreviewOutputNameGridColumn.Visible = true;
			this.PreviewOutputNameGridColumn.VisibleIndex = 4;
			// 
			// PreviewDestinationsGridColumn
			// 
			this.PreviewDestinationsGridColumn.Name = "PreviewDestinationsGridColumn";
			this.PreviewDestinationsGridColumn.Visible = true;
			this.PreviewDestinationsGridColumn.VisibleIndex = 5;
			// 
			// TabControl
			// 
			this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabControl.Name = "TabControl";
			// 
			// RunButton
			// 
			this.RunButton.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.RunButton.Name = "RunButton";
			// 
			// SourceTabPage
			// 
			this.SourceTabPage.Name = "SourceTabPage";
			// 
			// DestinationTabPage
			// 
			this.DestinationTabPage.Name = "DestinationTabPage";
			// 
			// OptionsDWFTabPage
			// 
			this.OptionsDWFTabPage.Name = "OptionsDWFTabPage";
			// 
			// OptionsDWGTabPage
			// 
			this.OptionsDWGTabPage.Name = "OptionsDWGTabPage";
			// 
			// OptionsDXFTabPage
			// 
			this.OptionsDXFTabPage.Name = "OptionsDXFTabPage";
			// 
			// OptionsIFCTabPage
			// 
			this.OptionsIFCTabPage.Name = "OptionsIFCTabPage";
			// 
			// OptionsNWCTabPage
			// 
			this.OptionsNWCTabPage.Name = "OptionsNWCTabPage";
			// 
			// OptionsPDFTabPage
			// 
			this.OptionsPDFTabPage.Name = "OptionsPDFTabPage";
			// 
			// PreviewTabPage
			// 
			this.PreviewTabPage.Name = "PreviewTabPage";
			// 
			// SourceInfoLabelControl
			// 
			this.SourceInfoLabelControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.SourceInfoLabelControl.Name = "SourceInfoLabelControl";
			// 
			// SourceFiltersGroupControl
			// 
			this.SourceFiltersGroupControl.Height = 200;
			this.SourceFiltersGroupControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.SourceFiltersGroupControl.Name = "SourceFiltersGroupControl";
			// 
			// SourceFiltersGridControl
			// 
			this.SourceFiltersGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// SourceFilterRepositoryItemSelectionFilterEditButton
			// 
			this.SourceFilterRepositoryItemSelectionFilterEditButton.Name = "SourceFilterRepositoryItemSelectionFilterEditButton";
			// 
			// SourceItemsGroupControl
			// 
			this.SourceItemsGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SourceItemsGroupControl.Name = "SourceItemsGroupControl";
			// 
			// SourceItemsGridControl
			// 
			this.SourceItemsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// DestinationsGridControl
			// 
			this.DestinationsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// DestinationOutputToRepositoryItemLookUpEdit
			// 
			this.DestinationOutputToRepositoryItemLookUpEdit.Name = "DestinationOutputToRepositoryItemLookUpEdit";
			// 
			// DestinationLocationRepositoryItemButtonEdit
			// 
			this.DestinationLocationRepositoryItemButtonEdit.Name = "DestinationLocationRepositoryItemButtonEdit";
			// 
			// DestinationRepositoryItemSelectionFilterEditButton
			// 
			this.DestinationRepositoryItemSelectionFilterEditButton.Name = "DestinationRepositoryItemSelectionFilterEditButton";
			// 
			// DestinationFormatRepositoryItemComboBox
			// 
			this.DestinationFormatRepositoryItemComboBox.Name = "DestinationFormatRepositoryItemComboBox";
			// 
			// DestinationNamesPanelControl
			// 
			this.DestinationNamesPanelControl.Height = 72;
			this.DestinationNamesPanelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.DestinationNamesPanelControl.Name = "DestinationNamesPanelControl";
			// 
			// DestinationSheetLabelControl
			// 
			this.DestinationSheetLabelControl.Location = new System.Drawing.Point(12, 12);
			this.DestinationSheetLabelControl.Name = "DestinationSheetLabelControl";
			// 
			// DestinationSheetDynamicNameTextEdit
			// 
			this.DestinationSheetDynamicNameTextEdit.Width = 300;
			this.DestinationSheetDynamicNameTextEdit.Location = new System.Drawing.Point(12, 40);
			this.DestinationSheetDynamicNameTextEdit.Name = "DestinationSheetDynamicNameTextEdit";
			// 
			// DestinationViewLabelControl
			// 
			this.DestinationViewLabelControl.Location = new System.Drawing.Point(12, 68);
			this.DestinationViewLabelControl.Name = "DestinationViewLabelControl";
			// 
			// DestinationViewDynamicNameTextEdit
			// 
			this.DestinationViewDynamicNameTextEdit.Width = 300;
			this.DestinationViewDynamicNameTextEdit.Location = new System.Drawing.Point(12, 96);
			this.DestinationViewDynamicNameTextEdit.Name = "DestinationViewDynamicNameTextEdit";
			// 
			// OptionsDWFPaperFormatLookUpEdit
			// 
			this.OptionsDWFPaperFormatLookUpEdit.Width = 300;
			this.OptionsDWFPaperFormatLookUpEdit.Location = new System.Drawing.Point(12, 12);
			this.OptionsDWFPaperFormatLookUpEdit.Name = "OptionsDWFPaperFormatLookUpEdit";
			// 
			// OptionsDWFImageQualityLookUpEdit
			// 
			this.OptionsDWFImageQualityLookUpEdit.Width = 300;
			this.OptionsDWFImageQualityLookUpEdit.Location = new System.Drawing.Point(12, 40);
			this.OptionsDWFImageQualityLookUpEdit.Name = "OptionsDWFImageQualityLookUpEdit";
			// 
			// OptionsDWFOrientationLookUpEdit
			// 
			this.OptionsDWFOrientationLookUpEdit.Width = 300;
			this.OptionsDWFOrientationLookUpEdit.Location = new System.Drawing.Point(12, 68);
			this.OptionsDWFOrientationLookUpEdit.Name = "OptionsDWFOrientationLookUpEdit";
			// 
			// OptionsDWFResetButton
			// 
			this.OptionsDWFResetButton.Location = new System.Drawing.Point(12, 96);
			this.OptionsDWFResetButton.Name = "OptionsDWFResetButton";
			// 
			// DWGExportUtilityAutoCadExporterOptionsControl
			// 
			this.DWGExportUtilityAutoCadExporterOptionsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DWGExportUtilityAutoCadExporterOptionsControl.Name = "DWGExportUtilityAutoCadExporterOptionsControl";
			// 
			// DXFExportUtilityAutoCadExporterOptionsControl
			// 
			this.DXFExportUtilityAutoCadExporterOptionsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DXFExportUtilityAutoCadExporterOptionsControl.Name = "DXFExportUtilityAutoCadExporterOptionsControl";
			// 
			// OptionsIFCFileVersionLookUpEdit
			// 
			this.OptionsIFCFileVersionLookUpEdit.Width = 300;
			this.OptionsIFCFileVersionLookUpEdit.Location = new System.Drawing.Point(12, 12);
			this.OptionsIFCFileVersionLookUpEdit.Name = "OptionsIFCFileVersionLookUpEdit";
			// 
			// OptionsIFCResetButton
			// 
			this.OptionsIFCResetButton.Location = new System.Drawing.Point(12, 40);
			this.OptionsIFCResetButton.Name = "OptionsIFCResetButton";
			// 
			// OptionsNWCCoordinatesLookUpEdit
			// 
			this.OptionsNWCCoordinatesLookUpEdit.Width = 300;
			this.OptionsNWCCoordinatesLookUpEdit.Location = new System.Drawing.Point(12, 12);
			this.OptionsNWCCoordinatesLookUpEdit.Name = "OptionsNWCCoordinatesLookUpEdit";
			// 
			// OptionsNWCParametersLookUpEdit
			// 
			this.OptionsNWCParametersLookUpEdit.Width = 300;
			this.OptionsNWCParametersLookUpEdit.Location = new System.Drawing.Point(12, 40);
			this.OptionsNWCParametersLookUpEdit.Name = "OptionsNWCParametersLookUpEdit";
			// 
			// OptionsNWCResetButton
			// 
			this.OptionsNWCResetButton.Location = new System.Drawing.Point(12, 68);
			this.OptionsNWCResetButton.Name = "OptionsNWCResetButton";
			// 
			// OptionsPDFPanelControl
			// 
			this.OptionsPDFPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OptionsPDFPanelControl.Name = "OptionsPDFPanelControl";
			// 
			// OptionsPDFZoomGroupControl
			// 
			this.OptionsPDFZoomGroupControl.Size = new System.Drawing.Size(300, 80);
			this.OptionsPDFZoomGroupControl.Location = new System.Drawing.Point(12, 12);
			this.OptionsPDFZoomGroupControl.Name = "OptionsPDFZoomGroupControl";
			// 
			// OptionsPDFPaperFormatLookUpEdit
			// 
			this.OptionsPDFPaperFormatLookUpEdit.Width = 300;
			this.OptionsPDFPaperFormatLookUpEdit.Location = new System.Drawing.Point(12, 104);
			this.OptionsPDFPaperFormatLookUpEdit.Name = "OptionsPDFPaperFormatLookUpEdit";
			// 
			// OptionsPDFOrientationLookUpEdit
			// 
			this.OptionsPDFOrientationLookUpEdit.Width = 300;
			this.OptionsPDFOrientationLookUpEdit.Location = new System.Drawing.Point(12, 132);
			this.OptionsPDFOrientationLookUpEdit.Name = "OptionsPDFOrientationLookUpEdit";
			// 
			// OptionsPDFColorDepthLookUpEdit
			// 
			this.OptionsPDFColorDepthLookUpEdit.Width = 300;
			this.OptionsPDFColorDepthLookUpEdit.Location = new System.Drawing.Point(12, 160);
			this.OptionsPDFColorDepthLookUpEdit.Name = "OptionsPDFColorDepthLookUpEdit";
			// 
			// OptionsPDFRasterQualityLookUpEdit
			// 
			this.OptionsPDFRasterQualityLookUpEdit.Width = 300;
			this.OptionsPDFRasterQualityLookUpEdit.Location = new System.Drawing.Point(12, 188);
			this.OptionsPDFRasterQualityLookUpEdit.Name = "OptionsPDFRasterQualityLookUpEdit";
			// 
			// OptionsPDFResetButton
			// 
			this.OptionsPDFResetButton.Location = new System.Drawing.Point(12, 216);
			this.OptionsPDFResetButton.Name = "OptionsPDFResetButton";
			// 
			// PDFExportNotAvailableLabelControl
			// 
			this.PDFExportNotAvailableLabelControl.Location = new System.Drawing.Point(12, 12);
			this.PDFExportNotAvailableLabelControl.Name = "PDFExportNotAvailableLabelControl";
			// 
			// PreviewGridControl
			// 
			this.PreviewGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Controls.Add(this.TabControl);
			this.Controls.Add(this.RunButton);
			this.TabControl.Controls.Add(this.SourceTabPage);
			this.TabControl.Controls.Add(this.DestinationTabPage);
			this.TabControl.Controls.Add(this.OptionsDWFTabPage);
			this.TabControl.Controls.Add(this.OptionsDWGTabPage);
			this.TabControl.Controls.Add(this.OptionsDXFTabPage);
			this.TabControl.Controls.Add(this.OptionsIFCTabPage);
			this.TabControl.Controls.Add(this.OptionsNWCTabPage);
			this.TabControl.Controls.Add(this.OptionsPDFTabPage);
			this.TabControl.Controls.Add(this.PreviewTabPage);
			this.SourceTabPage.Controls.Add(this.SourceItemsGroupControl);
			this.SourceTabPage.Controls.Add(this.SourceInfoLabelControl);
			this.SourceTabPage.Controls.Add(this.SourceFiltersGroupControl);
			this.SourceFiltersGroupControl.Controls.Add(this.SourceFiltersGridControl);
			this.SourceItemsGroupControl.Controls.Add(this.SourceItemsGridControl);
			this.DestinationTabPage.Controls.Add(this.DestinationsGridControl);
			this.DestinationTabPage.Controls.Add(this.DestinationNamesPanelControl);
			this.DestinationNamesPanelControl.Controls.Add(this.DestinationSheetLabelControl);
			this.DestinationNamesPanelControl.Controls.Add(this.DestinationSheetDynamicNameTextEdit);
			this.DestinationNamesPanelControl.Controls.Add(this.DestinationViewLabelControl);
			this.DestinationNamesPanelControl.Controls.Add(this.DestinationViewDynamicNameTextEdit);
			this.OptionsDWFTabPage.Controls.Add(this.OptionsDWFPaperFormatLookUpEdit);
			this.OptionsDWFTabPage.Controls.Add(this.OptionsDWFImageQualityLookUpEdit);
			this.OptionsDWFTabPage.Controls.Add(this.OptionsDWFOrientationLookUpEdit);
			this.OptionsDWFTabPage.Controls.Add(this.OptionsDWFResetButton);
			this.OptionsDWGTabPage.Controls.Add(this.DWGExportUtilityAutoCadExporterOptionsControl);
			this.OptionsDXFTabPage.Controls.Add(this.DXFExportUtilityAutoCadExporterOptionsControl);
			this.OptionsIFCTabPage.Controls.Add(this.OptionsIFCFileVersionLookUpEdit);
			this.OptionsIFCTabPage.Controls.Add(this.OptionsIFCResetButton);
			this.OptionsNWCTabPage.Controls.Add(this.OptionsNWCCoordinatesLookUpEdit);
			this.OptionsNWCTabPage.Controls.Add(this.OptionsNWCParametersLookUpEdit);
			this.OptionsNWCTabPage.Controls.Add(this.OptionsNWCResetButton);
			this.OptionsPDFTabPage.Controls.Add(this.OptionsPDFPanelControl);
			this.OptionsPDFTabPage.Controls.Add(this.PDFExportNotAvailableLabelControl);
			this.OptionsPDFPanelControl.Controls.Add(this.OptionsPDFZoomGroupControl);
			this.OptionsPDFPanelControl.Controls.Add(this.OptionsPDFPaperFormatLookUpEdit);
			this.OptionsPDFPanelControl.Controls.Add(this.OptionsPDFOrientationLookUpEdit);
			this.OptionsPDFPanelControl.Controls.Add(this.OptionsPDFColorDepthLookUpEdit);
			this.OptionsPDFPanelControl.Controls.Add(this.OptionsPDFRasterQualityLookUpEdit);
			this.OptionsPDFPanelControl.Controls.Add(this.OptionsPDFResetButton);
			this.PreviewTabPage.Controls.Add(this.PreviewGridControl);
			// 
			// ExportUtilityDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.Name = "ExportUtilityDialog";
			((System.ComponentModel.ISupportInitialize)(this.SourceFiltersGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SourceFiltersGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SourceItemsGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SourceItemsGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DestinationsGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DestinationsGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PreviewGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PreviewGridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraTab.XtraTabControl TabControl;
		private DevExpress.XtraEditors.SimpleButton RunButton;
		private DevExpress.XtraTab.XtraTabPage SourceTabPage;
		private DevExpress.XtraTab.XtraTabPage DestinationTabPage;
		private DevExpress.XtraTab.XtraTabPage OptionsDWFTabPage;
		private DevExpress.XtraTab.XtraTabPage OptionsDWGTabPage;
		private DevExpress.XtraTab.XtraTabPage OptionsDXFTabPage;
		private DevExpress.XtraTab.XtraTabPage OptionsIFCTabPage;
		private DevExpress.XtraTab.XtraTabPage OptionsNWCTabPage;
		private DevExpress.XtraTab.XtraTabPage OptionsPDFTabPage;
		private DevExpress.XtraTab.XtraTabPage PreviewTabPage;
		private DevExpress.XtraEditors.LabelControl SourceInfoLabelControl;
		private DevExpress.XtraEditors.GroupControl SourceFiltersGroupControl;
		private DevExpress.XtraGrid.GridControl SourceFiltersGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView SourceFiltersGridView;
		private DevExpress.XtraGrid.Columns.GridColumn SourceFilterGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn SourceFilterEnabledGridColumn;
		private alleBex.Core.Revit.SelectionFilter.RepositoryItemSelectionFilterEditButton SourceFilterRepositoryItemSelectionFilterEditButton;
		private DevExpress.XtraEditors.GroupControl SourceItemsGroupControl;
		private DevExpress.XtraGrid.GridControl SourceItemsGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView SourceItemsGridView;
		private DevExpress.XtraGrid.Columns.GridColumn SourceItemsTypeGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn SourceItemsSubTypeGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn SourceItemsNameGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn SourceItemsNumberGridColumn;
		private DevExpress.XtraGrid.GridControl DestinationsGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView DestinationsGridView;
		private DevExpress.XtraGrid.Columns.GridColumn DestinationGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn DestinationLocationGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn DestinationFilterGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn DestinationFormatGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn DestinationEnabledGridColumn;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit DestinationOutputToRepositoryItemLookUpEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit DestinationLocationRepositoryItemButtonEdit;
		private alleBex.Core.Revit.SelectionFilter.RepositoryItemSelectionFilterEditButton DestinationRepositoryItemSelectionFilterEditButton;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox DestinationFormatRepositoryItemComboBox;
		private DevExpress.XtraEditors.PanelControl DestinationNamesPanelControl;
		private DevExpress.XtraEditors.LabelControl DestinationSheetLabelControl;
		private alleBex.ExportItem DestinationSheetDynamicNameTextEdit;
		private DevExpress.XtraEditors.LabelControl DestinationViewLabelControl;
		private alleBex.ExportItem DestinationViewDynamicNameTextEdit;
		private DevExpress.XtraEditors.LookUpEdit OptionsDWFPaperFormatLookUpEdit;
		private DevExpress.XtraEditors.LookUpEdit OptionsDWFImageQualityLookUpEdit;
		private DevExpress.XtraEditors.LookUpEdit OptionsDWFOrientationLookUpEdit;
		private DevExpress.XtraEditors.SimpleButton OptionsDWFResetButton;
		private ExportUtilityAutoCadExporterOptionsControl DWGExportUtilityAutoCadExporterOptionsControl;
		private ExportUtilityAutoCadExporterOptionsControl DXFExportUtilityAutoCadExporterOptionsControl;
		private DevExpress.XtraEditors.LookUpEdit OptionsIFCFileVersionLookUpEdit;
		private DevExpress.XtraEditors.SimpleButton OptionsIFCResetButton;
		private DevExpress.XtraEditors.LookUpEdit OptionsNWCCoordinatesLookUpEdit;
		private DevExpress.XtraEditors.LookUpEdit OptionsNWCParametersLookUpEdit;
		private DevExpress.XtraEditors.SimpleButton OptionsNWCResetButton;
		private DevExpress.XtraEditors.PanelControl OptionsPDFPanelControl;
		private DevExpress.XtraEditors.GroupControl OptionsPDFZoomGroupControl;
		private DevExpress.XtraEditors.LookUpEdit OptionsPDFPaperFormatLookUpEdit;
		private DevExpress.XtraEditors.LookUpEdit OptionsPDFOrientationLookUpEdit;
		private DevExpress.XtraEditors.LookUpEdit OptionsPDFColorDepthLookUpEdit;
		private DevExpress.XtraEditors.LookUpEdit OptionsPDFRasterQualityLookUpEdit;
		private DevExpress.XtraEditors.SimpleButton OptionsPDFResetButton;
		private DevExpress.XtraEditors.LabelControl PDFExportNotAvailableLabelControl;
		private DevExpress.XtraGrid.GridControl PreviewGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView PreviewGridView;
		private DevExpress.XtraGrid.Columns.GridColumn PreviewTypeGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn PreviewSubTypeGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn PreviewNameGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn PreviewNumberGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn PreviewOutputNameGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn PreviewDestinationsGridColumn;
	}
}

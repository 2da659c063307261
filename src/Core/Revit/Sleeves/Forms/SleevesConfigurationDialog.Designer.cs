using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using alleBex.Core.EvaluationEngine.Data;
using alleBex.Core.Types;
using alleBex.UtilityUi.FamilyNameLists;
using alleBex.UtilityUi.RevitObjectListComboBox;
using alleBex.UtilityUi.RevitObjectListGridLookupComboBox;

namespace alleBex.Core.Revit.Sleeves.Forms
{
    internal sealed partial class SleevesConfigurationDialog : ValidatableForm, IConfigurable<SleevesConfigurationData>, IDialogSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) ) {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager( typeof( SleevesConfigurationDialog ) );
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.TabControl = new XtraTabControl();
            this.SleevesTabPage = new XtraTabPage();
            this.SleevesGridControl = new GridControl();
            this.SleevesGridView = new BandedGridView();
            this.SleevesSelectionGridBand = new GridBand();
            this.SleevesSelectionFilterNameGridColumn = new BandedGridColumn();
            this.SleevesHostGridBand = new GridBand();
            this.SleevesHostFilterNameGridColumn = new BandedGridColumn();
            this.SleevesSleeveGridBand = new GridBand();
            this.SleevesSleeveFamilyFilePathGridColumn = new BandedGridColumn();
            this.SleevesFamilyFilePathRepositoryItemButtonEdit = new RepositoryItemButtonEdit();
            this.SleevesSleeveFamilyGridColumn = new BandedGridColumn();
            this.SleevesFamilyRepositoryItemComboBox = new RepositoryItemComboBox();
            this.SleevesSleeveTypeGridColumn = new BandedGridColumn();
            this.SleevesTypeRepositoryItemComboBox = new RepositoryItemComboBox();
            this.SleevesOversizingGridBand = new GridBand();
            this.SleevesIncrementWidthByOptionGridColumn = new BandedGridColumn();
            this.SleevesIncrementWidthByOptionRepositoryItemComboBox = new RepositoryItemComboBox();
            this.SleevesIncrementWidthValueGridColumn = new BandedGridColumn();
            this.SleevesIncrementWidthRepositoryItemTextEdit = new RepositoryItemTextEdit();
            this.SleevesIncrementLengthValueGridColumn = new BandedGridColumn();
            this.SleevesEvaluateInsulationGridColumn = new BandedGridColumn();
            this.SleevesEvaluateInsulationRepositoryItemCheckEdit = new RepositoryItemCheckEdit();
            this.SleevesBlankBand1 = new GridBand();
            this.SleevesConvertToBoxOutColumn = new BandedGridColumn();
            this.SleevesConvertToBoxOutComboBox = new RepositoryItemComboBox();
            this.SleevesHostFamilyRepositoryItemComboBox = new RepositoryItemComboBox();
            this.IncrementWidthRepositoryItemComboBox = new RepositoryItemComboBox();
            this.SleevesHostTypeGridLookupRepositoryItem = new RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new GridView();
            this.BoxOutTabPage = new XtraTabPage();
            this.BoxOutGridControl = new GridControl();
            this.BoxOutGridView = new BandedGridView();
            this.BoxesBlank1GridBand = new GridBand();
            this.BoxesRuleNameGridColumn = new BandedGridColumn();
            this.BoxesBoxOutGridBand = new GridBand();
            this.BoxesLoadedFilePathGridColumn = new BandedGridColumn();
            this.BoxesLoadedFilePathButtonEdit = new RepositoryItemButtonEdit();
            this.BoxesBoxOutFamilyGridColumn = new BandedGridColumn();
            this.BoxesBoxOutFamilyComboBoxRepositoryItem = new RepositoryItemComboBox();
            this.BoxesBoxOutTypeGridColumn = new BandedGridColumn();
            this.BoxesBoxOutTypeComboBoxRepositoryItem = new RepositoryItemComboBox();
            this.BoxesBlank2GridBand = new GridBand();
            this.BoxesAssociationMethodGridColumn = new BandedGridColumn();
            this.BoxesAssociationValueGridColumn = new BandedGridColumn();
            this.BoxesOversizingGridBand = new GridBand();
            this.BoxesIncrementHeightValueGridColumn = new BandedGridColumn();
            this.BoxesIncrementWidthValueGridColumn = new BandedGridColumn();
            this.BoxesLengthExtensionValueGridColumn = new BandedGridColumn();
            this.BoxesEvaluateInsulationGridColumn = new BandedGridColumn();
            this.BoxesEvaluateInsulationRepositoryItemCheckEdit = new RepositoryItemCheckEdit();
            this.SettingsTabPage = new XtraTabPage();
            this.PlacementViewGroupControl = new GroupControl();
            this.PlacementViewComboBoxEdit = new ComboBoxEdit();
            this.PlaceAlignmentLocksCheckEdit = new CheckEdit();
            this.StatusGroupControl = new GroupControl();
            this.StatusOnPlacementComboBoxEdit = new ComboBoxEdit();
            this.StatusOnPlacementLabelControl = new LabelControl();
            this.SourceInfoGroupControl = new GroupControl();
            this.UseSourceElementLevelCheckEdit = new CheckEdit();
            this.LinkedModelsGroupControl = new GroupControl();
            this.LinkedModelsCheckedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.IncludePrimaryModelAsSourceCheckEdit = new CheckEdit();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.IncrementWidthValueRepositoryItemComboBox = new RepositoryItemComboBox();
            this.BoxOutFamilyTypeNamesComponent = new FamilyTypeEditor( this.components );
            this.SleeveFamilyTypeNamesComponent = new FamilyTypeEditor( this.components );
            this.ImperialLabel = new LabelControl();
            this.MetricLabel = new LabelControl();
            ( (System.ComponentModel.ISupportInitialize)( this.TabControl ) ).BeginInit();
            this.TabControl.SuspendLayout();
            this.SleevesTabPage.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.SleevesGridControl ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SleevesGridView ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SleevesFamilyFilePathRepositoryItemButtonEdit ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SleevesFamilyRepositoryItemComboBox ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SleevesTypeRepositoryItemComboBox ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SleevesIncrementWidthByOptionRepositoryItemComboBox ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SleevesIncrementWidthRepositoryItemTextEdit ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SleevesEvaluateInsulationRepositoryItemCheckEdit ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SleevesConvertToBoxOutComboBox ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SleevesHostFamilyRepositoryItemComboBox ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.IncrementWidthRepositoryItemComboBox ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SleevesHostTypeGridLookupRepositoryItem ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.repositoryItemGridLookUpEdit1View ) ).BeginInit();
            this.BoxOutTabPage.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.BoxOutGridControl ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.BoxOutGridView ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.BoxesLoadedFilePathButtonEdit ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.BoxesBoxOutFamilyComboBoxRepositoryItem ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.BoxesBoxOutTypeComboBoxRepositoryItem ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.BoxesEvaluateInsulationRepositoryItemCheckEdit ) ).BeginInit();
            this.SettingsTabPage.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.PlacementViewGroupControl ) ).BeginInit();
            this.PlacementViewGroupControl.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.PlacementViewComboBoxEdit.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.PlaceAlignmentLocksCheckEdit.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.StatusGroupControl ) ).BeginInit();
            this.StatusGroupControl.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.StatusOnPlacementComboBoxEdit.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SourceInfoGroupControl ) ).BeginInit();
            this.SourceInfoGroupControl.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.UseSourceElementLevelCheckEdit.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.LinkedModelsGroupControl ) ).BeginInit();
            this.LinkedModelsGroupControl.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.LinkedModelsCheckedListBoxControl ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.IncludePrimaryModelAsSourceCheckEdit.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.IncrementWidthValueRepositoryItemComboBox ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.BoxOutFamilyTypeNamesComponent ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SleeveFamilyTypeNamesComponent ) ).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources( this.ConfigurationFormAction, "ConfigurationFormAction" );
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.ShowHelpLink = false;
            this.ConfigurationFormAction.ShowValidationLink = true;
            // 
            // TabControl
            // 
            resources.ApplyResources( this.TabControl, "TabControl" );
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedTabPage = this.SleevesTabPage;
            this.TabControl.TabPages.AddRange( new DevExpress.XtraTab.XtraTabPage[] {
            this.SleevesTabPage,
            this.BoxOutTabPage,
            this.SettingsTabPage} );
            // 
            // SleevesTabPage
            // 
            this.SleevesTabPage.Controls.Add( this.SleevesGridControl );
            resources.ApplyResources( this.SleevesTabPage, "SleevesTabPage" );
            this.SleevesTabPage.Name = "SleevesTabPage";
            // 
            // SleevesGridControl
            // 
            resources.ApplyResources( this.SleevesGridControl, "SleevesGridControl" );
            this.SleevesGridControl.MainView = this.SleevesGridView;
            this.SleevesGridControl.Name = "SleevesGridControl";
            this.SleevesGridControl.RepositoryItems.AddRange( new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.SleevesIncrementWidthByOptionRepositoryItemComboBox,
            this.SleevesTypeRepositoryItemComboBox,
            this.SleevesHostFamilyRepositoryItemComboBox,
            this.SleevesFamilyRepositoryItemComboBox,
            this.SleevesIncrementWidthRepositoryItemTextEdit,
            this.IncrementWidthRepositoryItemComboBox,
            this.SleevesFamilyFilePathRepositoryItemButtonEdit,
            this.SleevesEvaluateInsulationRepositoryItemCheckEdit,
            this.SleevesHostTypeGridLookupRepositoryItem,
            this.SleevesConvertToBoxOutComboBox} );
            this.SleevesGridControl.ViewCollection.AddRange( new BaseView[] {
            this.SleevesGridView} );
            // 
            // SleevesGridView
            // 
            this.SleevesGridView.Bands.AddRange( new GridBand[] {
            this.SleevesSelectionGridBand,
            this.SleevesHostGridBand,
            this.SleevesSleeveGridBand,
            this.SleevesOversizingGridBand,
            this.SleevesBlankBand1} );
            this.SleevesGridView.Columns.AddRange( new BandedGridColumn[] {
            this.SleevesSelectionFilterNameGridColumn,
            this.SleevesHostFilterNameGridColumn,
            this.SleevesSleeveFamilyFilePathGridColumn,
            this.SleevesSleeveFamilyGridColumn,
            this.SleevesSleeveTypeGridColumn,
            this.SleevesIncrementLengthValueGridColumn,
            this.SleevesIncrementWidthByOptionGridColumn,
            this.SleevesIncrementWidthValueGridColumn,
            this.SleevesEvaluateInsulationGridColumn,
            this.SleevesConvertToBoxOutColumn} );
            this.SleevesGridView.GridControl = this.SleevesGridControl;
            this.SleevesGridView.Name = "SleevesGridView";
            // 
            // SleevesSelectionGridBand
            // 
            this.SleevesSelectionGridBand.Columns.Add( this.SleevesSelectionFilterNameGridColumn );
            resources.ApplyResources( this.SleevesSelectionGridBand, "SleevesSelectionGridBand" );
            this.SleevesSelectionGridBand.Width = 180;
            // 
            // SleevesSelectionFilterNameGridColumn
            // 
            resources.ApplyResources( this.SleevesSelectionFilterNameGridColumn, "SleevesSelectionFilterNameGridColumn" );
            this.SleevesSelectionFilterNameGridColumn.Name = "SleevesSelectionFilterNameGridColumn";
            // 
            // SleevesHostGridBand
            // 
            this.SleevesHostGridBand.Columns.Add( this.SleevesHostFilterNameGridColumn );
            resources.ApplyResources( this.SleevesHostGridBand, "SleevesHostGridBand" );
            // 
            // SleevesHostFilterNameGridColumn
            // 
            resources.ApplyResources( this.SleevesHostFilterNameGridColumn, "SleevesHostFilterNameGridColumn" );
            this.SleevesHostFilterNameGridColumn.Name = "SleevesHostFilterNameGridColumn";
            // 
            // SleevesSleeveGridBand
            // 
            this.SleevesSleeveGridBand.Columns.Add( this.SleevesSleeveFamilyFilePathGridColumn );
            this.SleevesSleeveGridBand.Columns.Add( this.SleevesSleeveFamilyGridColumn );
            this.SleevesSleeveGridBand.Columns.Add( this.SleevesSleeveTypeGridColumn );
            resources.ApplyResources( this.SleevesSleeveGridBand, "SleevesSleeveGridBand" );
            this.SleevesSleeveGridBand.Width = 277;
            // 
            // SleevesSleeveFamilyFilePathGridColumn
            // 
            this.SleevesSleeveFamilyFilePathGridColumn.ColumnEdit = this.SleevesFamilyFilePathRepositoryItemButtonEdit;
            resources.ApplyResources( this.SleevesSleeveFamilyFilePathGridColumn, "SleevesSleeveFamilyFilePathGridColumn" );
            this.SleevesSleeveFamilyFilePathGridColumn.Name = "SleevesSleeveFamilyFilePathGridColumn";
            // 
            // SleevesFamilyFilePathRepositoryItemButtonEdit
            //
            resources.ApplyResources( this.SleevesFamilyFilePathRepositoryItemButtonEdit, "SleevesFamilyFilePathRepositoryItemButtonEdit" );
            this.SleevesFamilyFilePathRepositoryItemButtonEdit.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
            this.SleevesFamilyFilePathRepositoryItemButtonEdit.Name = "SleevesFamilyFilePathRepositoryItemButtonEdit";
            // 
            // SleevesSleeveFamilyGridColumn
            // 
            this.SleevesSleeveFamilyGridColumn.ColumnEdit = this.SleevesFamilyRepositoryItemComboBox;
            resources.ApplyResources( this.SleevesSleeveFamilyGridColumn, "SleevesSleeveFamilyGridColumn" );
            this.SleevesSleeveFamilyGridColumn.Name = "SleevesSleeveFamilyGridColumn";
            // 
            // SleevesFamilyRepositoryItemComboBox
            // 
            resources.ApplyResources( this.SleevesFamilyRepositoryItemComboBox, "SleevesFamilyRepositoryItemComboBox" );
            this.SleevesFamilyRepositoryItemComboBox.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( ( (DevExpress.XtraEditors.Controls.ButtonPredefines)( resources.GetObject( "SleevesFamilyRepositoryItemComboBox.Buttons" ) ) ) )} );
            this.SleevesFamilyRepositoryItemComboBox.Name = "SleevesFamilyRepositoryItemComboBox";
            // 
            // SleevesSleeveTypeGridColumn
            // 
            this.SleevesSleeveTypeGridColumn.ColumnEdit = this.SleevesTypeRepositoryItemComboBox;
            resources.ApplyResources( this.SleevesSleeveTypeGridColumn, "SleevesSleeveTypeGridColumn" );
            this.SleevesSleeveTypeGridColumn.Name = "SleevesSleeveTypeGridColumn";
            // 
            // SleevesTypeRepositoryItemComboBox
            // 
            resources.ApplyResources( this.SleevesTypeRepositoryItemComboBox, "SleevesTypeRepositoryItemComboBox" );
            this.SleevesTypeRepositoryItemComboBox.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( ( (DevExpress.XtraEditors.Controls.ButtonPredefines)( resources.GetObject( "SleevesTypeRepositoryItemComboBox.Buttons" ) ) ) )} );
            this.SleevesTypeRepositoryItemComboBox.Name = "SleevesTypeRepositoryItemComboBox";
            // 
            // SleevesOversizingGridBand
            // 
            this.SleevesOversizingGridBand.Columns.Add( this.SleevesIncrementWidthByOptionGridColumn );
            this.SleevesOversizingGridBand.Columns.Add( this.SleevesIncrementWidthValueGridColumn );
            this.SleevesOversizingGridBand.Columns.Add( this.SleevesIncrementLengthValueGridColumn );
            this.SleevesOversizingGridBand.Columns.Add( this.SleevesEvaluateInsulationGridColumn );
            resources.ApplyResources( this.SleevesOversizingGridBand, "SleevesOversizingGridBand" );
            this.SleevesOversizingGridBand.Width = 440;
            // 
            // SleevesIncrementWidthByOptionGridColumn
            // 
            this.SleevesIncrementWidthByOptionGridColumn.ColumnEdit = this.SleevesIncrementWidthByOptionRepositoryItemComboBox;
            resources.ApplyResources( this.SleevesIncrementWidthByOptionGridColumn, "SleevesIncrementWidthByOptionGridColumn" );
            this.SleevesIncrementWidthByOptionGridColumn.Name = "SleevesIncrementWidthByOptionGridColumn";
            // 
            // SleevesIncrementWidthByOptionRepositoryItemComboBox
            // 
            resources.ApplyResources( this.SleevesIncrementWidthByOptionRepositoryItemComboBox, "SleevesIncrementWidthByOptionRepositoryItemComboBox" );
            this.SleevesIncrementWidthByOptionRepositoryItemComboBox.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( ( (DevExpress.XtraEditors.Controls.ButtonPredefines)( resources.GetObject( "SleevesIncrementWidthByOptionRepositoryItemComboBox.Buttons" ) ) ) )} );
            this.SleevesIncrementWidthByOptionRepositoryItemComboBox.Name = "SleevesIncrementWidthByOptionRepositoryItemComboBox";
            // 
            // SleevesIncrementWidthValueGridColumn
            // 
            this.SleevesIncrementWidthValueGridColumn.ColumnEdit = this.SleevesIncrementWidthRepositoryItemTextEdit;
            resources.ApplyResources( this.SleevesIncrementWidthValueGridColumn, "SleevesIncrementWidthValueGridColumn" );
            this.SleevesIncrementWidthValueGridColumn.Name = "SleevesIncrementWidthValueGridColumn";
            // 
            // SleevesIncrementWidthRepositoryItemTextEdit
            // 
            resources.ApplyResources( this.SleevesIncrementWidthRepositoryItemTextEdit, "SleevesIncrementWidthRepositoryItemTextEdit" );
            this.SleevesIncrementWidthRepositoryItemTextEdit.Name = "SleevesIncrementWidthRepositoryItemTextEdit";
            // 
            // SleevesIncrementLengthValueGridColumn
            // 
            resources.ApplyResources( this.SleevesIncrementLengthValueGridColumn, "SleevesIncrementLengthValueGridColumn" );
            this.SleevesIncrementLengthValueGridColumn.Name = "SleevesIncrementLengthValueGridColumn";
            // 
            // SleevesEvaluateInsulationGridColumn
            // 
            this.SleevesEvaluateInsulationGridColumn.ColumnEdit = this.SleevesEvaluateInsulationRepositoryItemCheckEdit;
            resources.ApplyResources( this.SleevesEvaluateInsulationGridColumn, "SleevesEvaluateInsulationGridColumn" );
            this.SleevesEvaluateInsulationGridColumn.Name = "SleevesEvaluateInsulationGridColumn";
            // 
            // SleevesEvaluateInsulationRepositoryItemCheckEdit
            // 
            resources.ApplyResources( this.SleevesEvaluateInsulationRepositoryItemCheckEdit, "SleevesEvaluateInsulationRepositoryItemCheckEdit" );
            this.SleevesEvaluateInsulationRepositoryItemCheckEdit.Name = "SleevesEvaluateInsulationRepositoryItemCheckEdit";
            // 
            // SleevesBlankBand1
            // 
            this.SleevesBlankBand1.Columns.Add( this.SleevesConvertToBoxOutColumn );
            resources.ApplyResources( this.SleevesBlankBand1, "SleevesBlankBand1" );
            this.SleevesBlankBand1.Width = 75;
            // 
            // SleevesConvertToBoxOutColumn
            // 
            this.SleevesConvertToBoxOutColumn.ColumnEdit = this.SleevesConvertToBoxOutComboBox;
            resources.ApplyResources( this.SleevesConvertToBoxOutColumn, "SleevesConvertToBoxOutColumn" );
            this.SleevesConvertToBoxOutColumn.Name = "SleevesConvertToBoxOutColumn";
            // 
            // SleevesConvertToBoxOutComboBox
            // 
            resources.ApplyResources( this.SleevesConvertToBoxOutComboBox, "SleevesConvertToBoxOutComboBox" );
            this.SleevesConvertToBoxOutComboBox.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( ( (DevExpress.XtraEditors.Controls.ButtonPredefines)( resources.GetObject( "SleevesConvertToBoxOutComboBox.Buttons" ) ) ) )} );
            this.SleevesConvertToBoxOutComboBox.Name = "SleevesConvertToBoxOutComboBox";
            // 
            // SleevesHostFamilyRepositoryItemComboBox
            // 
            resources.ApplyResources( this.SleevesHostFamilyRepositoryItemComboBox, "SleevesHostFamilyRepositoryItemComboBox" );
            this.SleevesHostFamilyRepositoryItemComboBox.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( ( (DevExpress.XtraEditors.Controls.ButtonPredefines)( resources.GetObject( "SleevesHostFamilyRepositoryItemComboBox.Buttons" ) ) ) )} );
            this.SleevesHostFamilyRepositoryItemComboBox.Name = "SleevesHostFamilyRepositoryItemComboBox";
            // 
            // IncrementWidthRepositoryItemComboBox
            // 
            resources.ApplyResources( this.IncrementWidthRepositoryItemComboBox, "IncrementWidthRepositoryItemComboBox" );
            this.IncrementWidthRepositoryItemComboBox.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( ( (DevExpress.XtraEditors.Controls.ButtonPredefines)( resources.GetObject( "IncrementWidthRepositoryItemComboBox.Buttons" ) ) ) )} );
            this.IncrementWidthRepositoryItemComboBox.Name = "IncrementWidthRepositoryItemComboBox";
            // 
            // SleevesHostTypeGridLookupRepositoryItem
            // 
            resources.ApplyResources( this.SleevesHostTypeGridLookupRepositoryItem, "SleevesHostTypeGridLookupRepositoryItem" );
            this.SleevesHostTypeGridLookupRepositoryItem.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( ( (DevExpress.XtraEditors.Controls.ButtonPredefines)( resources.GetObject( "SleevesHostTypeGridLookupRepositoryItem.Buttons" ) ) ) )} );
            this.SleevesHostTypeGridLookupRepositoryItem.Name = "SleevesHostTypeGridLookupRepositoryItem";
            this.SleevesHostTypeGridLookupRepositoryItem.PopupView = this.repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // BoxOutTabPage
            // 
            this.BoxOutTabPage.Controls.Add( this.BoxOutGridControl );
            resources.ApplyResources( this.BoxOutTabPage, "BoxOutTabPage" );
            this.BoxOutTabPage.Name = "BoxOutTabPage";
            // 
            // BoxOutGridControl
            // 
            resources.ApplyResources( this.BoxOutGridControl, "BoxOutGridControl" );
            this.BoxOutGridControl.MainView = this.BoxOutGridView;
            this.BoxOutGridControl.Name = "BoxOutGridControl";
            this.BoxOutGridControl.RepositoryItems.AddRange( new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.BoxesEvaluateInsulationRepositoryItemCheckEdit,
            this.BoxesBoxOutFamilyComboBoxRepositoryItem,
            this.BoxesBoxOutTypeComboBoxRepositoryItem,
            this.BoxesLoadedFilePathButtonEdit} );
            this.BoxOutGridControl.ViewCollection.AddRange( new BaseView[] {
            this.BoxOutGridView} );
            // 
            // BoxOutGridView
            // 
            this.BoxOutGridView.Bands.AddRange( new GridBand[] {
            this.BoxesBlank1GridBand,
            this.BoxesBoxOutGridBand,
            this.BoxesBlank2GridBand,
            this.BoxesOversizingGridBand} );
            this.BoxOutGridView.Columns.AddRange( new BandedGridColumn[] {
            this.BoxesRuleNameGridColumn,
            this.BoxesBoxOutFamilyGridColumn,
            this.BoxesBoxOutTypeGridColumn,
            this.BoxesLoadedFilePathGridColumn,
            this.BoxesAssociationMethodGridColumn,
            this.BoxesAssociationValueGridColumn,
            this.BoxesIncrementHeightValueGridColumn,
            this.BoxesIncrementWidthValueGridColumn,
            this.BoxesLengthExtensionValueGridColumn,
            this.BoxesEvaluateInsulationGridColumn} );
            this.BoxOutGridView.GridControl = this.BoxOutGridControl;
            this.BoxOutGridView.Name = "BoxOutGridView";
            // 
            // BoxesBlank1GridBand
            // 
            this.BoxesBlank1GridBand.Columns.Add( this.BoxesRuleNameGridColumn );
            resources.ApplyResources( this.BoxesBlank1GridBand, "BoxesBlank1GridBand" );
            this.BoxesBlank1GridBand.Width = 180;
            // 
            // BoxesRuleNameGridColumn
            // 
            resources.ApplyResources( this.BoxesRuleNameGridColumn, "BoxesRuleNameGridColumn" );
            this.BoxesRuleNameGridColumn.Name = "BoxesRuleNameGridColumn";
            // 
            // BoxesBoxOutGridBand
            // 
            this.BoxesBoxOutGridBand.Columns.Add( this.BoxesLoadedFilePathGridColumn );
            this.BoxesBoxOutGridBand.Columns.Add( this.BoxesBoxOutFamilyGridColumn );
            this.BoxesBoxOutGridBand.Columns.Add( this.BoxesBoxOutTypeGridColumn );
            resources.ApplyResources( this.BoxesBoxOutGridBand, "BoxesBoxOutGridBand" );
            this.BoxesBoxOutGridBand.Width = 285;
            // 
            // BoxesLoadedFilePathGridColumn
            // 
            this.BoxesLoadedFilePathGridColumn.ColumnEdit = this.BoxesLoadedFilePathButtonEdit;
            resources.ApplyResources( this.BoxesLoadedFilePathGridColumn, "BoxesLoadedFilePathGridColumn" );
            this.BoxesLoadedFilePathGridColumn.Name = "BoxesLoadedFilePathGridColumn";
            // 
            // BoxesLoadedFilePathButtonEdit
            // 
            this.BoxesLoadedFilePathButtonEdit.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
            resources.ApplyResources( this.BoxesLoadedFilePathButtonEdit, "BoxesLoadedFilePathButtonEdit" );
            this.BoxesLoadedFilePathButtonEdit.Name = "BoxesLoadedFilePathButtonEdit";
            // 
            // BoxesBoxOutFamilyGridColumn
            // 
            this.BoxesBoxOutFamilyGridColumn.ColumnEdit = this.BoxesBoxOutFamilyComboBoxRepositoryItem;
            resources.ApplyResources( this.BoxesBoxOutFamilyGridColumn, "BoxesBoxOutFamilyGridColumn" );
            this.BoxesBoxOutFamilyGridColumn.Name = "BoxesBoxOutFamilyGridColumn";
            // 
            // BoxesBoxOutFamilyComboBoxRepositoryItem
            // 
            resources.ApplyResources( this.BoxesBoxOutFamilyComboBoxRepositoryItem, "BoxesBoxOutFamilyComboBoxRepositoryItem" );
            this.BoxesBoxOutFamilyComboBoxRepositoryItem.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( ( (DevExpress.XtraEditors.Controls.ButtonPredefines)( resources.GetObject( "BoxesBoxOutFamilyComboBoxRepositoryItem.Buttons" ) ) ) )} );
            this.BoxesBoxOutFamilyComboBoxRepositoryItem.Name = "BoxesBoxOutFamilyComboBoxRepositoryItem";
            // 
            // BoxesBoxOutTypeGridColumn
            // 
            this.BoxesBoxOutTypeGridColumn.ColumnEdit = this.BoxesBoxOutTypeComboBoxRepositoryItem;
            resources.ApplyResources( this.BoxesBoxOutTypeGridColumn, "BoxesBoxOutTypeGridColumn" );
            this.BoxesBoxOutTypeGridColumn.Name = "BoxesBoxOutTypeGridColumn";
            // 
            // BoxesBoxOutTypeComboBoxRepositoryItem
            // 
            resources.ApplyResources( this.BoxesBoxOutTypeComboBoxRepositoryItem, "BoxesBoxOutTypeComboBoxRepositoryItem" );
            this.BoxesBoxOutTypeComboBoxRepositoryItem.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( ( (DevExpress.XtraEditors.Controls.ButtonPredefines)( resources.GetObject( "BoxesBoxOutTypeComboBoxRepositoryItem.Buttons" ) ) ) )} );
            this.BoxesBoxOutTypeComboBoxRepositoryItem.Name = "BoxesBoxOutTypeComboBoxRepositoryItem";
            // 
            // BoxesBlank2GridBand
            // 
            this.BoxesBlank2GridBand.Columns.Add( this.BoxesAssociationMethodGridColumn );
            this.BoxesBlank2GridBand.Columns.Add( this.BoxesAssociationValueGridColumn );
            resources.ApplyResources( this.BoxesBlank2GridBand, "BoxesBlank2GridBand" );
            this.BoxesBlank2GridBand.Width = 70;
            // 
            // BoxesAssociationMethodGridColumn
            // 
            resources.ApplyResources( this.BoxesAssociationMethodGridColumn, "BoxesAssociationMethodGridColumn" );
            this.BoxesAssociationMethodGridColumn.Name = "BoxesAssociationMethodGridColumn";
            // 
            // BoxesAssociationValueGridColumn
            // 
            resources.ApplyResources( this.BoxesAssociationValueGridColumn, "BoxesAssociationValueGridColumn" );
            this.BoxesAssociationValueGridColumn.Name = "BoxesAssociationValueGridColumn";
            // 
            // BoxesOversizingGridBand
            // 
            this.BoxesOversizingGridBand.Columns.Add( this.BoxesIncrementHeightValueGridColumn );
            this.BoxesOversizingGridBand.Columns.Add( this.BoxesIncrementWidthValueGridColumn );
            this.BoxesOversizingGridBand.Columns.Add( this.BoxesLengthExtensionValueGridColumn );
            this.BoxesOversizingGridBand.Columns.Add( this.BoxesEvaluateInsulationGridColumn );
            resources.ApplyResources( this.BoxesOversizingGridBand, "BoxesOversizingGridBand" );
            this.BoxesOversizingGridBand.Width = 399;
            // 
            // BoxesIncrementHeightValueGridColumn
            // 
            resources.ApplyResources( this.BoxesIncrementHeightValueGridColumn, "BoxesIncrementHeightValueGridColumn" );
            this.BoxesIncrementHeightValueGridColumn.Name = "BoxesIncrementHeightValueGridColumn";
            // 
            // BoxesIncrementWidthValueGridColumn
            // 
            resources.ApplyResources( this.BoxesIncrementWidthValueGridColumn, "BoxesIncrementWidthValueGridColumn" );
            this.BoxesIncrementWidthValueGridColumn.Name = "BoxesIncrementWidthValueGridColumn";
            // 
            // BoxesLengthExtensionValueGridColumn
            // 
            resources.ApplyResources( this.BoxesLengthExtensionValueGridColumn, "BoxesLengthExtensionValueGridColumn" );
            this.BoxesLengthExtensionValueGridColumn.Name = "BoxesLengthExtensionValueGridColumn";
            // 
            // BoxesEvaluateInsulationGridColumn
            // 
            this.BoxesEvaluateInsulationGridColumn.ColumnEdit = this.BoxesEvaluateInsulationRepositoryItemCheckEdit;
            resources.ApplyResources( this.BoxesEvaluateInsulationGridColumn, "BoxesEvaluateInsulationGridColumn" );
            this.BoxesEvaluateInsulationGridColumn.Name = "BoxesEvaluateInsulationGridColumn";
            // 
            // BoxesEvaluateInsulationRepositoryItemCheckEdit
            // 
            resources.ApplyResources( this.BoxesEvaluateInsulationRepositoryItemCheckEdit, "BoxesEvaluateInsulationRepositoryItemCheckEdit" );
            this.BoxesEvaluateInsulationRepositoryItemCheckEdit.Name = "BoxesEvaluateInsulationRepositoryItemCheckEdit";
            // 
            // SettingsTabPage
            // 
            this.SettingsTabPage.Controls.Add( this.PlacementViewGroupControl );
            this.SettingsTabPage.Controls.Add( this.PlaceAlignmentLocksCheckEdit );
            this.SettingsTabPage.Controls.Add( this.StatusGroupControl );
            this.SettingsTabPage.Controls.Add( this.SourceInfoGroupControl );
            resources.ApplyResources( this.SettingsTabPage, "SettingsTabPage" );
            this.SettingsTabPage.Name = "SettingsTabPage";
            // 
            // PlacementViewGroupControl
            // 
            this.PlacementViewGroupControl.Controls.Add( this.PlacementViewComboBoxEdit );
            resources.ApplyResources( this.PlacementViewGroupControl, "PlacementViewGroupControl" );
            this.PlacementViewGroupControl.Name = "PlacementViewGroupControl";
            // 
            // PlacementViewComboBoxEdit
            // 
            resources.ApplyResources( this.PlacementViewComboBoxEdit, "PlacementViewComboBoxEdit" );
            this.PlacementViewComboBoxEdit.Name = "PlacementViewComboBoxEdit";
            this.PlacementViewComboBoxEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( ( (DevExpress.XtraEditors.Controls.ButtonPredefines)( resources.GetObject( "PlacementViewComboBoxEdit.Properties.Buttons" ) ) ) )} );
            // 
            // PlaceAlignmentLocksCheckEdit
            // 
            resources.ApplyResources( this.PlaceAlignmentLocksCheckEdit, "PlaceAlignmentLocksCheckEdit" );
            this.PlaceAlignmentLocksCheckEdit.Name = "PlaceAlignmentLocksCheckEdit";
            this.PlaceAlignmentLocksCheckEdit.Properties.AutoWidth = true;
            this.PlaceAlignmentLocksCheckEdit.Properties.Caption = resources.GetString( "PlaceAlignmentLocksCheckEdit.Properties.Caption" );
            // 
            // StatusGroupControl
            // 
            this.StatusGroupControl.Controls.Add( this.StatusOnPlacementComboBoxEdit );
            this.StatusGroupControl.Controls.Add( this.StatusOnPlacementLabelControl );
            resources.ApplyResources( this.StatusGroupControl, "StatusGroupControl" );
            this.StatusGroupControl.Name = "StatusGroupControl";
            // 
            // StatusOnPlacementComboBoxEdit
            // 
            resources.ApplyResources( this.StatusOnPlacementComboBoxEdit, "StatusOnPlacementComboBoxEdit" );
            this.StatusOnPlacementComboBoxEdit.Name = "StatusOnPlacementComboBoxEdit";
            this.StatusOnPlacementComboBoxEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( ( (DevExpress.XtraEditors.Controls.ButtonPredefines)( resources.GetObject( "StatusOnPlacementComboBoxEdit.Properties.Buttons" ) ) ) )} );
            // 
            // StatusOnPlacementLabelControl
            // 
            resources.ApplyResources( this.StatusOnPlacementLabelControl, "StatusOnPlacementLabelControl" );
            this.StatusOnPlacementLabelControl.Name = "StatusOnPlacementLabelControl";
            // 
            // SourceInfoGroupControl
            // 
            this.SourceInfoGroupControl.Controls.Add( this.UseSourceElementLevelCheckEdit );
            this.SourceInfoGroupControl.Controls.Add( this.LinkedModelsGroupControl );
            this.SourceInfoGroupControl.Controls.Add( this.IncludePrimaryModelAsSourceCheckEdit );
            resources.ApplyResources( this.SourceInfoGroupControl, "SourceInfoGroupControl" );
            this.SourceInfoGroupControl.Name = "SourceInfoGroupControl";
            // 
            // UseSourceElementLevelCheckEdit
            // 
            resources.ApplyResources( this.UseSourceElementLevelCheckEdit, "UseSourceElementLevelCheckEdit" );
            this.UseSourceElementLevelCheckEdit.Name = "UseSourceElementLevelCheckEdit";
            this.UseSourceElementLevelCheckEdit.Properties.AutoWidth = true;
            this.UseSourceElementLevelCheckEdit.Properties.Caption = resources.GetString( "UseSourceElementLevelCheckEdit.Properties.Caption" );
            // 
            // LinkedModelsGroupControl
            // 
            this.LinkedModelsGroupControl.Controls.Add( this.LinkedModelsCheckedListBoxControl );
            resources.ApplyResources( this.LinkedModelsGroupControl, "LinkedModelsGroupControl" );
            this.LinkedModelsGroupControl.Name = "LinkedModelsGroupControl";
            // 
            // LinkedModelsCheckedListBoxControl
            // 
            resources.ApplyResources( this.LinkedModelsCheckedListBoxControl, "LinkedModelsCheckedListBoxControl" );
            this.LinkedModelsCheckedListBoxControl.Name = "LinkedModelsCheckedListBoxControl";
            // 
            // IncludePrimaryModelAsSourceCheckEdit
            // 
            resources.ApplyResources( this.IncludePrimaryModelAsSourceCheckEdit, "IncludePrimaryModelAsSourceCheckEdit" );
            this.IncludePrimaryModelAsSourceCheckEdit.Name = "IncludePrimaryModelAsSourceCheckEdit";
            this.IncludePrimaryModelAsSourceCheckEdit.Properties.AutoWidth = true;
            this.IncludePrimaryModelAsSourceCheckEdit.Properties.Caption = resources.GetString( "IncludePrimaryModelAsSourceCheckEdit.Properties.Caption" );
            // 
            // bar1
            // 
            this.bar1.BarName = "Status bar";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            resources.ApplyResources( this.bar1, "bar1" );
            // 
            // IncrementWidthValueRepositoryItemComboBox
            // 
            resources.ApplyResources( this.IncrementWidthValueRepositoryItemComboBox, "IncrementWidthValueRepositoryItemComboBox" );
            this.IncrementWidthValueRepositoryItemComboBox.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( ( (DevExpress.XtraEditors.Controls.ButtonPredefines)( resources.GetObject( "IncrementWidthValueRepositoryItemComboBox.Buttons" ) ) ) )} );
            this.IncrementWidthValueRepositoryItemComboBox.Name = "IncrementWidthValueRepositoryItemComboBox";
            // 
            // BoxOutFamilyTypeNamesComponent
            // 
            this.BoxOutFamilyTypeNamesComponent.FamilyFilePathBrowseButton = this.BoxesLoadedFilePathButtonEdit;
            this.BoxOutFamilyTypeNamesComponent.FamilyFilePathColumn = this.BoxesLoadedFilePathGridColumn;
            this.BoxOutFamilyTypeNamesComponent.FamilyNameColumn = this.BoxesBoxOutFamilyGridColumn;
            this.BoxOutFamilyTypeNamesComponent.FamilyTypeColumn = this.BoxesBoxOutTypeGridColumn;
            this.BoxOutFamilyTypeNamesComponent.FamilyTypeComboBox = this.BoxesBoxOutTypeComboBoxRepositoryItem;
            // 
            // SleeveFamilyTypeNamesComponent
            // 
            this.SleeveFamilyTypeNamesComponent.FamilyFilePathBrowseButton = this.SleevesFamilyFilePathRepositoryItemButtonEdit;
            this.SleeveFamilyTypeNamesComponent.FamilyFilePathColumn = this.SleevesSleeveFamilyFilePathGridColumn;
            this.SleeveFamilyTypeNamesComponent.FamilyNameColumn = this.SleevesSleeveFamilyGridColumn;
            this.SleeveFamilyTypeNamesComponent.FamilyTypeColumn = this.SleevesSleeveTypeGridColumn;
            this.SleeveFamilyTypeNamesComponent.FamilyTypeComboBox = this.SleevesTypeRepositoryItemComboBox;
            // 
            // ImperialLabel
            // 
            this.ImperialLabel.Name = "ImperialLabel";
            // 
            // MetricLabel
            // 
            this.MetricLabel.Name = "MetricLabel";
            // 
            // SleevesConfigurationDialog
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.TabControl );
            this.Controls.Add( this.ConfigurationFormAction );
            this.Name = "SleevesConfigurationDialog";
            this.Load += this.LoadingDialogFormEvent;
            ( (System.ComponentModel.ISupportInitialize)( this.TabControl ) ).EndInit();
            this.TabControl.ResumeLayout( false );
            this.SleevesTabPage.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.SleevesGridControl ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SleevesGridView ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SleevesFamilyFilePathRepositoryItemButtonEdit ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SleevesFamilyRepositoryItemComboBox ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SleevesTypeRepositoryItemComboBox ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SleevesIncrementWidthByOptionRepositoryItemComboBox ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SleevesIncrementWidthRepositoryItemTextEdit ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SleevesEvaluateInsulationRepositoryItemCheckEdit ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SleevesConvertToBoxOutComboBox ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SleevesHostFamilyRepositoryItemComboBox ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.IncrementWidthRepositoryItemComboBox ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SleevesHostTypeGridLookupRepositoryItem ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.repositoryItemGridLookUpEdit1View ) ).EndInit();
            this.BoxOutTabPage.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.BoxOutGridControl ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.BoxOutGridView ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.BoxesLoadedFilePathButtonEdit ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.BoxesBoxOutFamilyComboBoxRepositoryItem ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.BoxesBoxOutTypeComboBoxRepositoryItem ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.BoxesEvaluateInsulationRepositoryItemCheckEdit ) ).EndInit();
            this.SettingsTabPage.ResumeLayout( false );
            this.SettingsTabPage.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.PlacementViewGroupControl ) ).EndInit();
            this.PlacementViewGroupControl.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.PlacementViewComboBoxEdit.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.PlaceAlignmentLocksCheckEdit.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.StatusGroupControl ) ).EndInit();
            this.StatusGroupControl.ResumeLayout( false );
            this.StatusGroupControl.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.StatusOnPlacementComboBoxEdit.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SourceInfoGroupControl ) ).EndInit();
            this.SourceInfoGroupControl.ResumeLayout( false );
            this.SourceInfoGroupControl.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.UseSourceElementLevelCheckEdit.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.LinkedModelsGroupControl ) ).EndInit();
            this.LinkedModelsGroupControl.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.LinkedModelsCheckedListBoxControl ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.IncludePrimaryModelAsSourceCheckEdit.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.IncrementWidthValueRepositoryItemComboBox ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.BoxOutFamilyTypeNamesComponent ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.SleeveFamilyTypeNamesComponent ) ).EndInit();
            this.ResumeLayout( false );
        }

        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private XtraTabControl TabControl;
        private XtraTabPage SleevesTabPage;
        private GridControl SleevesGridControl;
        private BandedGridView SleevesGridView;
        private GridBand SleevesSelectionGridBand;
        private BandedGridColumn SleevesSelectionFilterNameGridColumn;
        private GridBand SleevesHostGridBand;
        private BandedGridColumn SleevesHostFilterNameGridColumn;
        private GridBand SleevesSleeveGridBand;
        private BandedGridColumn SleevesSleeveFamilyFilePathGridColumn;
        private RepositoryItemButtonEdit SleevesFamilyFilePathRepositoryItemButtonEdit;
        private BandedGridColumn SleevesSleeveFamilyGridColumn;
        private RepositoryItemComboBox SleevesFamilyRepositoryItemComboBox;
        private BandedGridColumn SleevesSleeveTypeGridColumn;
        private RepositoryItemComboBox SleevesTypeRepositoryItemComboBox;
        private GridBand SleevesOversizingGridBand;
        private BandedGridColumn SleevesIncrementWidthByOptionGridColumn;
        private RepositoryItemComboBox SleevesIncrementWidthByOptionRepositoryItemComboBox;
        private BandedGridColumn SleevesIncrementWidthValueGridColumn;
        private RepositoryItemTextEdit SleevesIncrementWidthRepositoryItemTextEdit;
        private BandedGridColumn SleevesIncrementLengthValueGridColumn;
        private BandedGridColumn SleevesEvaluateInsulationGridColumn;
        private RepositoryItemCheckEdit SleevesEvaluateInsulationRepositoryItemCheckEdit;
        private GridBand SleevesBlankBand1;
        private BandedGridColumn SleevesConvertToBoxOutColumn;
        private RepositoryItemComboBox SleevesConvertToBoxOutComboBox;
        private RepositoryItemComboBox SleevesHostFamilyRepositoryItemComboBox;
        private RepositoryItemComboBox IncrementWidthRepositoryItemComboBox;
        private RepositoryItemGridLookUpEdit SleevesHostTypeGridLookupRepositoryItem;
        private GridView repositoryItemGridLookUpEdit1View;
        private XtraTabPage BoxOutTabPage;
        private GridControl BoxOutGridControl;
        private BandedGridView BoxOutGridView;
        private GridBand BoxesBlank1GridBand;
        private BandedGridColumn BoxesRuleNameGridColumn;
        private GridBand BoxesBoxOutGridBand;
        private BandedGridColumn BoxesLoadedFilePathGridColumn;
        private RepositoryItemButtonEdit BoxesLoadedFilePathButtonEdit;
        private BandedGridColumn BoxesBoxOutFamilyGridColumn;
        private RepositoryItemComboBox BoxesBoxOutFamilyComboBoxRepositoryItem;
        private BandedGridColumn BoxesBoxOutTypeGridColumn;
        private RepositoryItemComboBox BoxesBoxOutTypeComboBoxRepositoryItem;
        private GridBand BoxesBlank2GridBand;
        private BandedGridColumn BoxesAssociationMethodGridColumn;
        private BandedGridColumn BoxesAssociationValueGridColumn;
        private GridBand BoxesOversizingGridBand;
        private BandedGridColumn BoxesIncrementHeightValueGridColumn;
        private BandedGridColumn BoxesIncrementWidthValueGridColumn;
        private BandedGridColumn BoxesLengthExtensionValueGridColumn;
        private BandedGridColumn BoxesEvaluateInsulationGridColumn;
        private RepositoryItemCheckEdit BoxesEvaluateInsulationRepositoryItemCheckEdit;
        private XtraTabPage SettingsTabPage;
        private GroupControl PlacementViewGroupControl;
        private ComboBoxEdit PlacementViewComboBoxEdit;
        private CheckEdit PlaceAlignmentLocksCheckEdit;
        private GroupControl StatusGroupControl;
        private ComboBoxEdit StatusOnPlacementComboBoxEdit;
        private LabelControl StatusOnPlacementLabelControl;
        private GroupControl SourceInfoGroupControl;
        private CheckEdit UseSourceElementLevelCheckEdit;
        private GroupControl LinkedModelsGroupControl;
        private DevExpress.XtraEditors.CheckedListBoxControl LinkedModelsCheckedListBoxControl;
        private CheckEdit IncludePrimaryModelAsSourceCheckEdit;
        private DevExpress.XtraBars.Bar bar1;
        private RepositoryItemComboBox IncrementWidthValueRepositoryItemComboBox;
        private FamilyTypeEditor BoxOutFamilyTypeNamesComponent;
        private FamilyTypeEditor SleeveFamilyTypeNamesComponent;
        private LabelControl ImperialLabel;
        private LabelControl MetricLabel;
    }
}

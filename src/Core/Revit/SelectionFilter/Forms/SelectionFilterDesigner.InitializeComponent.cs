#pragma warning disable 1591

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    internal sealed partial class SelectionFilterDesigner
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DefaultToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionFilterDesigner));
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.RulesTreeListPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.RulesTreeListPopupAddAndButton = new DevExpress.XtraBars.BarButtonItem();
            this.RulesTreeListPopupAddOrButton = new DevExpress.XtraBars.BarButtonItem();
            this.RulesTreeListPopupAddButton = new DevExpress.XtraBars.BarButtonItem();
            this.RulesTreeListPopupConvertAndButton = new DevExpress.XtraBars.BarButtonItem();
            this.RulesTreeListPopupConvertOrButton = new DevExpress.XtraBars.BarButtonItem();
            this.RulesTreeListPopupDeleteButton = new DevExpress.XtraBars.BarButtonItem();
            this.RulesTreeListPopupDuplicateButton = new DevExpress.XtraBars.BarButtonItem();
            this.RulesTreeListBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.DeleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.DuplicateButton = new DevExpress.XtraEditors.SimpleButton();
            this.AddOrButton = new DevExpress.XtraEditors.SimpleButton();
            this.AddAndButton = new DevExpress.XtraEditors.SimpleButton();
            this.AddConditionButton = new DevExpress.XtraEditors.SimpleButton();
            this.RulesTreeList = new DevExpress.XtraTreeList.TreeList();
            this.RulesAndOrColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.RulesParameterColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.RulesParameterComboBoxEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.RulesOperatorColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.RulesOperatorLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.RulesInputTypeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.RulesInputTypeLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.RulesValueColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.RulesValueTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.UncheckAllCategoriesButton = new DevExpress.XtraEditors.SimpleButton();
            this.CheckAllCategoriesButton = new DevExpress.XtraEditors.SimpleButton();
            this.HideUncheckedCategoriesCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.CategoryTreeList = new DevExpress.XtraTreeList.TreeList();
            this.CategoryListNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.NameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.NameGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.SubGroupTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.SubGroupLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.GroupTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.GroupLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ToolBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.MainMenuBar = new DevExpress.XtraBars.Bar();
            this.CopyButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ExportButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ImportButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.CategoriesGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.RulesGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.OptionsTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.OptionsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.DefaultActionGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.DefaultActionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.DefaultActionComboEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ExpansionOptionsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.ExpansionOptionsNoteLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.IncludeNestedCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ExpandAssembliesGroupsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.IncludeInsulationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.FilterOptionsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.EditPowerShellScript = new DevExpress.XtraEditors.SimpleButton();
            this.IgnoreLinksCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.EnablePowerShellCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.CaseSensitiveConditionsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.PrecisionSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.ForceDotNotEvaulationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.PrecisionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.LinkedModelsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.LinkedModelsCheckedListBox = new DevExpress.XtraEditors.CheckedListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesTreeListPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesTreeListBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesParameterComboBoxEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesOperatorLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesInputTypeLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesValueTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HideUncheckedCategoriesCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CategoryTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameGroupControl)).BeginInit();
            this.NameGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SubGroupTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CategoriesGroupControl)).BeginInit();
            this.CategoriesGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RulesGroupControl)).BeginInit();
            this.RulesGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OptionsTabControl)).BeginInit();
            this.OptionsTabControl.SuspendLayout();
            this.OptionsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultActionGroupControl)).BeginInit();
            this.DefaultActionGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultActionCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultActionComboEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpansionOptionsGroupControl)).BeginInit();
            this.ExpansionOptionsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IncludeNestedCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpandAssembliesGroupsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncludeInsulationCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FilterOptionsGroupControl)).BeginInit();
            this.FilterOptionsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IgnoreLinksCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnablePowerShellCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CaseSensitiveConditionsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrecisionSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForceDotNotEvaulationCheckEdit.Properties)).BeginInit();
            this.LinkedModelsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LinkedModelsCheckedListBox)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons1"))))});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons1"))))});
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit2.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit2.Buttons1"))))});
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // RulesTreeListPopupMenu
            // 
            this.RulesTreeListPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.RulesTreeListPopupAddAndButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.RulesTreeListPopupAddOrButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.RulesTreeListPopupAddButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.RulesTreeListPopupConvertAndButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.RulesTreeListPopupConvertOrButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.RulesTreeListPopupDeleteButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.RulesTreeListPopupDuplicateButton)});
            this.RulesTreeListPopupMenu.Manager = this.RulesTreeListBarManager;
            this.RulesTreeListPopupMenu.Name = "RulesTreeListPopupMenu";
            // 
            // RulesTreeListPopupAddAndButton
            // 
            resources.ApplyResources(this.RulesTreeListPopupAddAndButton, "RulesTreeListPopupAddAndButton");
            this.RulesTreeListPopupAddAndButton.Id = 0;
            this.RulesTreeListPopupAddAndButton.Name = "RulesTreeListPopupAddAndButton";
            // 
            // RulesTreeListPopupAddOrButton
            // 
            resources.ApplyResources(this.RulesTreeListPopupAddOrButton, "RulesTreeListPopupAddOrButton");
            this.RulesTreeListPopupAddOrButton.Id = 1;
            this.RulesTreeListPopupAddOrButton.Name = "RulesTreeListPopupAddOrButton";
            // 
            // RulesTreeListPopupAddButton
            // 
            resources.ApplyResources(this.RulesTreeListPopupAddButton, "RulesTreeListPopupAddButton");
            this.RulesTreeListPopupAddButton.Id = 2;
            this.RulesTreeListPopupAddButton.Name = "RulesTreeListPopupAddButton";
            // 
            // RulesTreeListPopupConvertAndButton
            // 
            resources.ApplyResources(this.RulesTreeListPopupConvertAndButton, "RulesTreeListPopupConvertAndButton");
            this.RulesTreeListPopupConvertAndButton.CategoryGuid = new System.Guid("00000000-0000-0000-0000-000000000001");
            this.RulesTreeListPopupConvertAndButton.Id = 3;
            this.RulesTreeListPopupConvertAndButton.Name = "RulesTreeListPopupConvertAndButton";
            // 
            // RulesTreeListPopupConvertOrButton
            // 
            resources.ApplyResources(this.RulesTreeListPopupConvertOrButton, "RulesTreeListPopupConvertOrButton");
            this.RulesTreeListPopupConvertOrButton.CategoryGuid = new System.Guid("00000000-0000-0000-0000-000000000001");
            this.RulesTreeListPopupConvertOrButton.Id = 4;
            this.RulesTreeListPopupConvertOrButton.Name = "RulesTreeListPopupConvertOrButton";
            // 
            // RulesTreeListPopupDeleteButton
            // 
            resources.ApplyResources(this.RulesTreeListPopupDeleteButton, "RulesTreeListPopupDeleteButton");
            this.RulesTreeListPopupDeleteButton.CategoryGuid = new System.Guid("00000000-0000-0000-0000-000000000002");
            this.RulesTreeListPopupDeleteButton.Id = 5;
            this.RulesTreeListPopupDeleteButton.Name = "RulesTreeListPopupDeleteButton";
            // 
            // RulesTreeListPopupDuplicateButton
            // 
            resources.ApplyResources(this.RulesTreeListPopupDuplicateButton, "RulesTreeListPopupDuplicateButton");
            this.RulesTreeListPopupDuplicateButton.CategoryGuid = new System.Guid("00000000-0000-0000-0000-000000000002");
            this.RulesTreeListPopupDuplicateButton.Id = 6;
            this.RulesTreeListPopupDuplicateButton.Name = "RulesTreeListPopupDuplicateButton";
            // 
            // RulesTreeListBarManager
            // 
            this.RulesTreeListBarManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("RulesTreeListBarManager.Categories"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("RulesTreeListBarManager.Categories1")))});
            this.RulesTreeListBarManager.DockControls.Add(this.barDockControlTop);
            this.RulesTreeListBarManager.DockControls.Add(this.barDockControlBottom);
            this.RulesTreeListBarManager.DockControls.Add(this.barDockControlLeft);
            this.RulesTreeListBarManager.DockControls.Add(this.barDockControlRight);
            this.RulesTreeListBarManager.Form = this;
            this.RulesTreeListBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.RulesTreeListPopupConvertOrButton,
            this.RulesTreeListPopupConvertAndButton,
            this.RulesTreeListPopupDeleteButton,
            this.RulesTreeListPopupDuplicateButton,
            this.RulesTreeListPopupAddAndButton,
            this.RulesTreeListPopupAddOrButton,
            this.RulesTreeListPopupAddButton});
            this.RulesTreeListBarManager.MaxItemId = 7;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.RulesTreeListBarManager;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.RulesTreeListBarManager;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.RulesTreeListBarManager;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.RulesTreeListBarManager;
            // 
            // DeleteButton
            // 
            resources.ApplyResources(this.DeleteButton, "DeleteButton");
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.ToolTipController = this.DefaultToolTipController;
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // DuplicateButton
            // 
            resources.ApplyResources(this.DuplicateButton, "DuplicateButton");
            this.DuplicateButton.Name = "DuplicateButton";
            this.DuplicateButton.ToolTipController = this.DefaultToolTipController;
            this.DuplicateButton.Click += new System.EventHandler(this.DuplicateButton_Click);
            // 
            // AddOrButton
            // 
            resources.ApplyResources(this.AddOrButton, "AddOrButton");
            this.AddOrButton.Name = "AddOrButton";
            this.AddOrButton.ToolTipController = this.DefaultToolTipController;
            this.AddOrButton.Click += new System.EventHandler(this.AddFilterButton_Click);
            // 
            // AddAndButton
            // 
            resources.ApplyResources(this.AddAndButton, "AddAndButton");
            this.AddAndButton.Name = "AddAndButton";
            this.AddAndButton.ToolTipController = this.DefaultToolTipController;
            this.AddAndButton.Click += new System.EventHandler(this.AddFilterAndButton_Click);
            // 
            // AddConditionButton
            // 
            resources.ApplyResources(this.AddConditionButton, "AddConditionButton");
            this.AddConditionButton.Name = "AddConditionButton";
            this.AddConditionButton.ToolTipController = this.DefaultToolTipController;
            this.AddConditionButton.Click += new System.EventHandler(this.AddConditionButton_Click);
            // 
            // RulesTreeList
            // 
            this.RulesTreeList.AllowDrop = true;
            resources.ApplyResources(this.RulesTreeList, "RulesTreeList");
            this.RulesTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.RulesAndOrColumn,
            this.RulesParameterColumn,
            this.RulesOperatorColumn,
            this.RulesInputTypeColumn,
            this.RulesValueColumn});
            this.RulesTreeList.Name = "RulesTreeList";
            this.RulesTreeList.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.RulesTreeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Multiple;
            this.RulesTreeList.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Standard;
            this.RulesTreeList.OptionsView.ShowCheckBoxes = true;
            this.RulesTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RulesParameterComboBoxEdit,
            this.RulesValueTextEdit,
            this.RulesOperatorLookUpEdit,
            this.RulesInputTypeLookUpEdit});
            this.RulesTreeList.ToolTipController = this.DefaultToolTipController;
            // 
            // RulesAndOrColumn
            // 
            resources.ApplyResources(this.RulesAndOrColumn, "RulesAndOrColumn");
            this.RulesAndOrColumn.Name = "RulesAndOrColumn";
            this.RulesAndOrColumn.OptionsColumn.AllowEdit = false;
            this.RulesAndOrColumn.OptionsColumn.AllowMove = false;
            this.RulesAndOrColumn.OptionsColumn.AllowShowHide = false;
            this.RulesAndOrColumn.OptionsColumn.FixedWidth = true;
            this.RulesAndOrColumn.OptionsColumn.ReadOnly = true;
            this.RulesAndOrColumn.OptionsFilter.AllowAutoFilter = false;
            this.RulesAndOrColumn.OptionsFilter.AllowFilter = false;
            // 
            // RulesParameterColumn
            // 
            resources.ApplyResources(this.RulesParameterColumn, "RulesParameterColumn");
            this.RulesParameterColumn.ColumnEdit = this.RulesParameterComboBoxEdit;
            this.RulesParameterColumn.Name = "RulesParameterColumn";
            this.RulesParameterColumn.OptionsColumn.ReadOnly = true;
            this.RulesParameterColumn.OptionsFilter.AllowAutoFilter = false;
            this.RulesParameterColumn.OptionsFilter.AllowFilter = false;
            // 
            // RulesParameterComboBoxEdit
            // 
            resources.ApplyResources(this.RulesParameterComboBoxEdit, "RulesParameterComboBoxEdit");
            this.RulesParameterComboBoxEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("RulesParameterComboBoxEdit.Buttons"))))});
            this.RulesParameterComboBoxEdit.Name = "RulesParameterComboBoxEdit";
            // 
            // RulesOperatorColumn
            // 
            resources.ApplyResources(this.RulesOperatorColumn, "RulesOperatorColumn");
            this.RulesOperatorColumn.ColumnEdit = this.RulesOperatorLookUpEdit;
            this.RulesOperatorColumn.Name = "RulesOperatorColumn";
            this.RulesOperatorColumn.OptionsColumn.ReadOnly = true;
            this.RulesOperatorColumn.OptionsFilter.AllowAutoFilter = false;
            this.RulesOperatorColumn.OptionsFilter.AllowFilter = false;
            // 
            // RulesOperatorLookUpEdit
            // 
            resources.ApplyResources(this.RulesOperatorLookUpEdit, "RulesOperatorLookUpEdit");
            this.RulesOperatorLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("RulesOperatorLookUpEdit.Buttons"))))});
            this.RulesOperatorLookUpEdit.Name = "RulesOperatorLookUpEdit";
            // 
            // RulesInputTypeColumn
            // 
            resources.ApplyResources(this.RulesInputTypeColumn, "RulesInputTypeColumn");
            this.RulesInputTypeColumn.ColumnEdit = this.RulesInputTypeLookUpEdit;
            this.RulesInputTypeColumn.Name = "RulesInputTypeColumn";
            this.RulesInputTypeColumn.OptionsColumn.ReadOnly = true;
            this.RulesInputTypeColumn.OptionsFilter.AllowAutoFilter = false;
            this.RulesInputTypeColumn.OptionsFilter.AllowFilter = false;
            // 
            // RulesInputTypeLookUpEdit
            // 
            resources.ApplyResources(this.RulesInputTypeLookUpEdit, "RulesInputTypeLookUpEdit");
            this.RulesInputTypeLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("RulesInputTypeLookUpEdit.Buttons"))))});
            this.RulesInputTypeLookUpEdit.Name = "RulesInputTypeLookUpEdit";
            // 
            // RulesValueColumn
            // 
            resources.ApplyResources(this.RulesValueColumn, "RulesValueColumn");
            this.RulesValueColumn.ColumnEdit = this.RulesValueTextEdit;
            this.RulesValueColumn.Name = "RulesValueColumn";
            this.RulesValueColumn.OptionsColumn.ReadOnly = true;
            this.RulesValueColumn.OptionsFilter.AllowAutoFilter = false;
            this.RulesValueColumn.OptionsFilter.AllowFilter = false;
            // 
            // RulesValueTextEdit
            // 
            resources.ApplyResources(this.RulesValueTextEdit, "RulesValueTextEdit");
            this.RulesValueTextEdit.Name = "RulesValueTextEdit";
            // 
            // UncheckAllCategoriesButton
            // 
            resources.ApplyResources(this.UncheckAllCategoriesButton, "UncheckAllCategoriesButton");
            this.UncheckAllCategoriesButton.Name = "UncheckAllCategoriesButton";
            this.UncheckAllCategoriesButton.ToolTipController = this.DefaultToolTipController;
            // 
            // CheckAllCategoriesButton
            // 
            resources.ApplyResources(this.CheckAllCategoriesButton, "CheckAllCategoriesButton");
            this.CheckAllCategoriesButton.Name = "CheckAllCategoriesButton";
            this.CheckAllCategoriesButton.ToolTipController = this.DefaultToolTipController;
            // 
            // HideUncheckedCategoriesCheckEdit
            // 
            resources.ApplyResources(this.HideUncheckedCategoriesCheckEdit, "HideUncheckedCategoriesCheckEdit");
            this.HideUncheckedCategoriesCheckEdit.MenuManager = this.RulesTreeListBarManager;
            this.HideUncheckedCategoriesCheckEdit.Name = "HideUncheckedCategoriesCheckEdit";
            this.HideUncheckedCategoriesCheckEdit.Properties.AutoHeight = false;
            this.HideUncheckedCategoriesCheckEdit.Properties.Caption = resources.GetString("HideUncheckedCategoriesCheckEdit.Properties.Caption");
            this.HideUncheckedCategoriesCheckEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // CategoryTreeList
            // 
            this.CategoryTreeList.AllowDrop = true;
            resources.ApplyResources(this.CategoryTreeList, "CategoryTreeList");
            this.CategoryTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.CategoryListNameColumn});
            this.CategoryTreeList.Name = "CategoryTreeList";
            this.CategoryTreeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.CategoryTreeList.OptionsView.HideSelection = true;
            this.CategoryTreeList.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this.CategoryTreeList.OptionsView.ShowHorzLines = false;
            this.CategoryTreeList.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.True;
            this.CategoryTreeList.OptionsView.ShowVertLines = false;
            // 
            // CategoryListNameColumn
            // 
            resources.ApplyResources(this.CategoryListNameColumn, "CategoryListNameColumn");
            this.CategoryListNameColumn.Name = "CategoryListNameColumn";
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.CanRun = true;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.ScheduleViewSpecific = false;
            // 
            // NameTextEdit
            // 
            resources.ApplyResources(this.NameTextEdit, "NameTextEdit");
            this.NameTextEdit.MenuManager = this.RulesTreeListBarManager;
            this.NameTextEdit.Name = "NameTextEdit";
            this.NameTextEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // NameGroupControl
            // 
            resources.ApplyResources(this.NameGroupControl, "NameGroupControl");
            this.NameGroupControl.Controls.Add(this.SubGroupTextEdit);
            this.NameGroupControl.Controls.Add(this.SubGroupLabelControl);
            this.NameGroupControl.Controls.Add(this.GroupTextEdit);
            this.NameGroupControl.Controls.Add(this.GroupLabelControl);
            this.NameGroupControl.Controls.Add(this.NameTextEdit);
            this.NameGroupControl.Name = "NameGroupControl";
            // 
            // SubGroupTextEdit
            // 
            resources.ApplyResources(this.SubGroupTextEdit, "SubGroupTextEdit");
            this.SubGroupTextEdit.MenuManager = this.RulesTreeListBarManager;
            this.SubGroupTextEdit.Name = "SubGroupTextEdit";
            this.SubGroupTextEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // SubGroupLabelControl
            // 
            resources.ApplyResources(this.SubGroupLabelControl, "SubGroupLabelControl");
            this.SubGroupLabelControl.Name = "SubGroupLabelControl";
            this.SubGroupLabelControl.ToolTipController = this.DefaultToolTipController;
            // 
            // GroupTextEdit
            // 
            resources.ApplyResources(this.GroupTextEdit, "GroupTextEdit");
            this.GroupTextEdit.MenuManager = this.RulesTreeListBarManager;
            this.GroupTextEdit.Name = "GroupTextEdit";
            this.GroupTextEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // GroupLabelControl
            // 
            resources.ApplyResources(this.GroupLabelControl, "GroupLabelControl");
            this.GroupLabelControl.Name = "GroupLabelControl";
            this.GroupLabelControl.ToolTipController = this.DefaultToolTipController;
            // 
            // ToolBarManager
            // 
            this.ToolBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.MainMenuBar});
            this.ToolBarManager.DockControls.Add(this.barDockControl1);
            this.ToolBarManager.DockControls.Add(this.barDockControl2);
            this.ToolBarManager.DockControls.Add(this.barDockControl3);
            this.ToolBarManager.DockControls.Add(this.barDockControl4);
            this.ToolBarManager.Form = this;
            this.ToolBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ExportButtonItem,
            this.ImportButtonItem,
            this.CopyButtonItem});
            this.ToolBarManager.MaxItemId = 18;
            // 
            // MainMenuBar
            // 
            this.MainMenuBar.BarName = "Main Menu";
            this.MainMenuBar.DockCol = 0;
            this.MainMenuBar.DockRow = 0;
            this.MainMenuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.MainMenuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.CopyButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.ExportButtonItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.ImportButtonItem)});
            resources.ApplyResources(this.MainMenuBar, "MainMenuBar");
            // 
            // CopyButtonItem
            // 
            resources.ApplyResources(this.CopyButtonItem, "CopyButtonItem");
            this.CopyButtonItem.Id = 0;
            this.CopyButtonItem.Name = "CopyButtonItem";
            this.CopyButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyButtonItem_ItemClick);
            // 
            // ExportButtonItem
            // 
            resources.ApplyResources(this.ExportButtonItem, "ExportButtonItem");
            this.ExportButtonItem.Id = 15;
            this.ExportButtonItem.Name = "ExportButtonItem";
            this.ExportButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportButtonItem_ItemClick);
            // 
            // ImportButtonItem
            // 
            resources.ApplyResources(this.ImportButtonItem, "ImportButtonItem");
            this.ImportButtonItem.Id = 16;
            this.ImportButtonItem.Name = "ImportButtonItem";
            this.ImportButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ImportButtonItem_ItemClick);
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            resources.ApplyResources(this.barDockControl1, "barDockControl1");
            this.barDockControl1.Manager = this.ToolBarManager;
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            resources.ApplyResources(this.barDockControl2, "barDockControl2");
            this.barDockControl2.Manager = this.ToolBarManager;
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            resources.ApplyResources(this.barDockControl3, "barDockControl3");
            this.barDockControl3.Manager = this.ToolBarManager;
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            resources.ApplyResources(this.barDockControl4, "barDockControl4");
            this.barDockControl4.Manager = this.ToolBarManager;
            // 
            // CategoriesGroupControl
            // 
            resources.ApplyResources(this.CategoriesGroupControl, "CategoriesGroupControl");
            this.CategoriesGroupControl.Controls.Add(this.UncheckAllCategoriesButton);
            this.CategoriesGroupControl.Controls.Add(this.CheckAllCategoriesButton);
            this.CategoriesGroupControl.Controls.Add(this.CategoryTreeList);
            this.CategoriesGroupControl.Controls.Add(this.HideUncheckedCategoriesCheckEdit);
            this.CategoriesGroupControl.Name = "CategoriesGroupControl";
            // 
            // RulesGroupControl
            // 
            resources.ApplyResources(this.RulesGroupControl, "RulesGroupControl");
            this.RulesGroupControl.Controls.Add(this.DeleteButton);
            this.RulesGroupControl.Controls.Add(this.DuplicateButton);
            this.RulesGroupControl.Controls.Add(this.RulesTreeList);
            this.RulesGroupControl.Controls.Add(this.AddAndButton);
            this.RulesGroupControl.Controls.Add(this.AddOrButton);
            this.RulesGroupControl.Controls.Add(this.AddConditionButton);
            this.RulesGroupControl.Name = "RulesGroupControl";
            // 
            // OptionsTabControl
            // 
            resources.ApplyResources(this.OptionsTabControl, "OptionsTabControl");
            this.OptionsTabControl.Name = "OptionsTabControl";
            this.OptionsTabControl.SelectedTabPage = this.OptionsTabPage;
            this.OptionsTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.OptionsTabPage,
            this.LinkedModelsTabPage});
            // 
            // OptionsTabPage
            // 
            this.OptionsTabPage.Controls.Add(this.DefaultActionGroupControl);
            this.OptionsTabPage.Controls.Add(this.ExpansionOptionsGroupControl);
            this.OptionsTabPage.Controls.Add(this.FilterOptionsGroupControl);
            this.OptionsTabPage.Name = "OptionsTabPage";
            resources.ApplyResources(this.OptionsTabPage, "OptionsTabPage");
            // 
            // DefaultActionGroupControl
            // 
            this.DefaultActionGroupControl.Controls.Add(this.DefaultActionCheckEdit);
            this.DefaultActionGroupControl.Controls.Add(this.DefaultActionComboEdit);
            resources.ApplyResources(this.DefaultActionGroupControl, "DefaultActionGroupControl");
            this.DefaultActionGroupControl.Name = "DefaultActionGroupControl";
            // 
            // DefaultActionCheckEdit
            // 
            resources.ApplyResources(this.DefaultActionCheckEdit, "DefaultActionCheckEdit");
            this.DefaultActionCheckEdit.MenuManager = this.RulesTreeListBarManager;
            this.DefaultActionCheckEdit.Name = "DefaultActionCheckEdit";
            this.DefaultActionCheckEdit.Properties.AutoHeight = false;
            this.DefaultActionCheckEdit.Properties.Caption = resources.GetString("DefaultActionCheckEdit.Properties.Caption");
            this.DefaultActionCheckEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // DefaultActionComboEdit
            // 
            resources.ApplyResources(this.DefaultActionComboEdit, "DefaultActionComboEdit");
            this.DefaultActionComboEdit.MenuManager = this.RulesTreeListBarManager;
            this.DefaultActionComboEdit.Name = "DefaultActionComboEdit";
            this.DefaultActionComboEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("DefaultActionComboEdit.Properties.Buttons"))))});
            // 
            // ExpansionOptionsGroupControl
            // 
            this.ExpansionOptionsGroupControl.Controls.Add(this.ExpansionOptionsNoteLabelControl);
            this.ExpansionOptionsGroupControl.Controls.Add(this.IncludeNestedCheckEdit);
            this.ExpansionOptionsGroupControl.Controls.Add(this.ExpandAssembliesGroupsCheckEdit);
            this.ExpansionOptionsGroupControl.Controls.Add(this.IncludeInsulationCheckEdit);
            resources.ApplyResources(this.ExpansionOptionsGroupControl, "ExpansionOptionsGroupControl");
            this.ExpansionOptionsGroupControl.Name = "ExpansionOptionsGroupControl";
            // 
            // ExpansionOptionsNoteLabelControl
            // 
            this.ExpansionOptionsNoteLabelControl.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("ExpansionOptionsNoteLabelControl.Appearance.FontStyleDelta")));
            this.ExpansionOptionsNoteLabelControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ExpansionOptionsNoteLabelControl, "ExpansionOptionsNoteLabelControl");
            this.ExpansionOptionsNoteLabelControl.Name = "ExpansionOptionsNoteLabelControl";
            this.ExpansionOptionsNoteLabelControl.ToolTipController = this.DefaultToolTipController;
            // 
            // IncludeNestedCheckEdit
            // 
            resources.ApplyResources(this.IncludeNestedCheckEdit, "IncludeNestedCheckEdit");
            this.IncludeNestedCheckEdit.MenuManager = this.RulesTreeListBarManager;
            this.IncludeNestedCheckEdit.Name = "IncludeNestedCheckEdit";
            this.IncludeNestedCheckEdit.Properties.AutoHeight = false;
            this.IncludeNestedCheckEdit.Properties.Caption = resources.GetString("IncludeNestedCheckEdit.Properties.Caption");
            this.IncludeNestedCheckEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // ExpandAssembliesGroupsCheckEdit
            // 
            resources.ApplyResources(this.ExpandAssembliesGroupsCheckEdit, "ExpandAssembliesGroupsCheckEdit");
            this.ExpandAssembliesGroupsCheckEdit.MenuManager = this.RulesTreeListBarManager;
            this.ExpandAssembliesGroupsCheckEdit.Name = "ExpandAssembliesGroupsCheckEdit";
            this.ExpandAssembliesGroupsCheckEdit.Properties.AutoHeight = false;
            this.ExpandAssembliesGroupsCheckEdit.Properties.Caption = resources.GetString("ExpandAssembliesGroupsCheckEdit.Properties.Caption");
            this.ExpandAssembliesGroupsCheckEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // IncludeInsulationCheckEdit
            // 
            resources.ApplyResources(this.IncludeInsulationCheckEdit, "IncludeInsulationCheckEdit");
            this.IncludeInsulationCheckEdit.MenuManager = this.RulesTreeListBarManager;
            this.IncludeInsulationCheckEdit.Name = "IncludeInsulationCheckEdit";
            this.IncludeInsulationCheckEdit.Properties.AutoHeight = false;
            this.IncludeInsulationCheckEdit.Properties.Caption = resources.GetString("IncludeInsulationCheckEdit.Properties.Caption");
            this.IncludeInsulationCheckEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // FilterOptionsGroupControl
            // 
            this.FilterOptionsGroupControl.Controls.Add(this.EditPowerShellScript);
            this.FilterOptionsGroupControl.Controls.Add(this.IgnoreLinksCheckEdit);
            this.FilterOptionsGroupControl.Controls.Add(this.EnablePowerShellCheckEdit);
            this.FilterOptionsGroupControl.Controls.Add(this.CaseSensitiveConditionsCheckEdit);
            this.FilterOptionsGroupControl.Controls.Add(this.PrecisionSpinEdit);
            this.FilterOptionsGroupControl.Controls.Add(this.ForceDotNotEvaulationCheckEdit);
            this.FilterOptionsGroupControl.Controls.Add(this.PrecisionLabelControl);
            resources.ApplyResources(this.FilterOptionsGroupControl, "FilterOptionsGroupControl");
            this.FilterOptionsGroupControl.Name = "FilterOptionsGroupControl";
            // 
            // EditPowerShellScript
            // 
            resources.ApplyResources(this.EditPowerShellScript, "EditPowerShellScript");
            this.EditPowerShellScript.Name = "EditPowerShellScript";
            this.EditPowerShellScript.Click += new System.EventHandler(this.EditPowerShellScript_Click);
            // 
            // IgnoreLinksCheckEdit
            // 
            resources.ApplyResources(this.IgnoreLinksCheckEdit, "IgnoreLinksCheckEdit");
            this.IgnoreLinksCheckEdit.MenuManager = this.RulesTreeListBarManager;
            this.IgnoreLinksCheckEdit.Name = "IgnoreLinksCheckEdit";
            this.IgnoreLinksCheckEdit.Properties.AutoHeight = false;
            this.IgnoreLinksCheckEdit.Properties.Caption = resources.GetString("IgnoreLinksCheckEdit.Properties.Caption");
            // 
            // EnablePowerShellCheckEdit
            // 
            resources.ApplyResources(this.EnablePowerShellCheckEdit, "EnablePowerShellCheckEdit");
            this.EnablePowerShellCheckEdit.MenuManager = this.RulesTreeListBarManager;
            this.EnablePowerShellCheckEdit.Name = "EnablePowerShellCheckEdit";
            this.EnablePowerShellCheckEdit.Properties.AutoHeight = false;
            this.EnablePowerShellCheckEdit.Properties.Caption = resources.GetString("EnablePowerShellCheckEdit.Properties.Caption");
            // 
            // CaseSensitiveConditionsCheckEdit
            // 
            resources.ApplyResources(this.CaseSensitiveConditionsCheckEdit, "CaseSensitiveConditionsCheckEdit");
            this.CaseSensitiveConditionsCheckEdit.MenuManager = this.RulesTreeListBarManager;
            this.CaseSensitiveConditionsCheckEdit.Name = "CaseSensitiveConditionsCheckEdit";
            this.CaseSensitiveConditionsCheckEdit.Properties.AutoHeight = false;
            this.CaseSensitiveConditionsCheckEdit.Properties.Caption = resources.GetString("CaseSensitiveConditionsCheckEdit.Properties.Caption");
            this.CaseSensitiveConditionsCheckEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // PrecisionSpinEdit
            // 
            this.PrecisionSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            resources.ApplyResources(this.PrecisionSpinEdit, "PrecisionSpinEdit");
            this.PrecisionSpinEdit.MenuManager = this.RulesTreeListBarManager;
            this.PrecisionSpinEdit.Name = "PrecisionSpinEdit";
            this.PrecisionSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("PrecisionSpinEdit.Properties.Buttons"))))});
            this.PrecisionSpinEdit.Properties.MaxValue = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.PrecisionSpinEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // ForceDotNotEvaulationCheckEdit
            // 
            resources.ApplyResources(this.ForceDotNotEvaulationCheckEdit, "ForceDotNotEvaulationCheckEdit");
            this.ForceDotNotEvaulationCheckEdit.MenuManager = this.RulesTreeListBarManager;
            this.ForceDotNotEvaulationCheckEdit.Name = "ForceDotNotEvaulationCheckEdit";
            this.ForceDotNotEvaulationCheckEdit.Properties.AutoHeight = false;
            this.ForceDotNotEvaulationCheckEdit.Properties.Caption = resources.GetString("ForceDotNotEvaulationCheckEdit.Properties.Caption");
            this.ForceDotNotEvaulationCheckEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // PrecisionLabelControl
            // 
            resources.ApplyResources(this.PrecisionLabelControl, "PrecisionLabelControl");
            this.PrecisionLabelControl.Name = "PrecisionLabelControl";
            this.PrecisionLabelControl.ToolTipController = this.DefaultToolTipController;
            // 
            // LinkedModelsTabPage
            // 
            this.LinkedModelsTabPage.Controls.Add(this.LinkedModelsCheckedListBox);
            this.LinkedModelsTabPage.Name = "LinkedModelsTabPage";
            resources.ApplyResources(this.LinkedModelsTabPage, "LinkedModelsTabPage");
            // 
            // LinkedModelsCheckedListBox
            // 
            resources.ApplyResources(this.LinkedModelsCheckedListBox, "LinkedModelsCheckedListBox");
            this.LinkedModelsCheckedListBox.Name = "LinkedModelsCheckedListBox";
            // 
            // SelectionFilterDesigner
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OptionsTabControl);
            this.Controls.Add(this.RulesGroupControl);
            this.Controls.Add(this.CategoriesGroupControl);
            this.Controls.Add(this.NameGroupControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "SelectionFilterDesigner";
            this.Load += new System.EventHandler(this.ConfigureFormControls);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesTreeListPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesTreeListBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesParameterComboBoxEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesOperatorLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesInputTypeLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesValueTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HideUncheckedCategoriesCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CategoryTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameGroupControl)).EndInit();
            this.NameGroupControl.ResumeLayout(false);
            this.NameGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SubGroupTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CategoriesGroupControl)).EndInit();
            this.CategoriesGroupControl.ResumeLayout(false);
            this.CategoriesGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RulesGroupControl)).EndInit();
            this.RulesGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OptionsTabControl)).EndInit();
            this.OptionsTabControl.ResumeLayout(false);
            this.OptionsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DefaultActionGroupControl)).EndInit();
            this.DefaultActionGroupControl.ResumeLayout(false);
            this.DefaultActionGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultActionCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultActionComboEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpansionOptionsGroupControl)).EndInit();
            this.ExpansionOptionsGroupControl.ResumeLayout(false);
            this.ExpansionOptionsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IncludeNestedCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpandAssembliesGroupsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncludeInsulationCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FilterOptionsGroupControl)).EndInit();
            this.FilterOptionsGroupControl.ResumeLayout(false);
            this.FilterOptionsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IgnoreLinksCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnablePowerShellCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CaseSensitiveConditionsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrecisionSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForceDotNotEvaulationCheckEdit.Properties)).EndInit();
            this.LinkedModelsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LinkedModelsCheckedListBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        }
    }

#pragma warning restore 1591

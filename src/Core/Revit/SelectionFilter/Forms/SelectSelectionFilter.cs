/*
 * Shows a modal dialog that lists the selection filters held by the selection filter dock pane and
 * returns the one the user chooses. ShowSelectionFilterDialog creates the form and shows it
 * modally. The Load handler then binds the pane's filters to a read-only grid and sorts them. A
 * double-click on a row, or OK, ends the dialog, and GetSelectedSelectionFilter reads the chosen
 * row back. A validator rule reports an error while no row is chosen.
 */
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.UI;
using System;
using System.ComponentModel;
using System.Linq;

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    internal sealed class SelectSelectionFilter : ValidatableForm
    {
        #region Fields

        private IContainer components;
        /// <summary>
        /// Apply and reset are hidden in InitializeComponent, so this action bar offers only the
        /// confirm and cancel style actions.
        /// </summary>
        private ConfigurationFormAction ConfigurationFormAction;
        private GridControl SelectionFiltersGridControl;
        private GridView SelectionFiltersGridView;
        private GridColumn IsNetworkGridColumn;
        private GridColumn NameGridColumn;
        private GridColumn GroupGridColumn;
        private GridColumn SubGroupGridColumn;

        #endregion Fields

        #region Properties

        private BindingList<SelectionFilter> SelectionFilterData { get; }

        /// <summary>
        /// The command the dialog was opened for.
        /// </summary>
        private CommandReference CommandReference { get; set; }

        #endregion Properties

        #region Constructor

        private SelectSelectionFilter()
        {
            InitializeComponent();
            // Field names come from nameof, so renaming a SelectionFilter property also updates
            // the grid binding.
            IsNetworkGridColumn.FieldName = nameof(SelectionFilter.IsNetworkFilter);
            NameGridColumn.FieldName = nameof(SelectionFilter.Name);
            GroupGridColumn.FieldName = nameof(SelectionFilter.Group);
            SubGroupGridColumn.FieldName = nameof(SelectionFilter.SubGroup);
            // The binding list wraps the list the pane returns instead of building a new one.
            SelectionFilterData = new BindingList<SelectionFilter>(DockPaneRegistry.GetPane<SelectionFilterDockPane>().SelectionFilters);
            SelectionFiltersGridView.RowClick += SelectionFiltersGridView_RowClick;

            // The rule returns null when valid and a message otherwise.
            Validator.Rule(ValidationRequired_GetSelectionFilterValidationErrorMessage);
        }

        #endregion Constructor

        #region Methods

        public static SelectionFilter ShowSelectionFilterDialog(System.Windows.Forms.Form owner)
        {
            using SelectSelectionFilter form = new();

            ShowSelectionFilterCommand command = new();
            form.CommandReference = new CommandReference(CommandReference.Default, command.ClassName);
            ControlBindings.ShowForm(form, command.ImageStream, null, true);

            // With no owner, the dialog is parented to the application's main window.
            System.Windows.Forms.IWin32Window window = owner ?? ActiveDocumentContext.MainWindowHandle;

            // Any result other than OK, such as cancel or closing the window, returns the current
            // SelectionFilterHolder.Value instead of a grid row.
            return form.ShowDialog(window) == System.Windows.Forms.DialogResult.OK ? form.GetSelectedSelectionFilter() : SelectionFilterHolder.Value;
        }

        private void SelectionFilterForm_Load(object sender, EventArgs e)
        {
            SelectionFiltersGridControl.DataSource = SelectionFilterData;

            GridBuilderFactory.Create<SelectionFilter>(SelectionFiltersGridView, null, true, null, true, true)
                .Column(IsNetworkGridColumn, filter => filter.IsNetworkFilter)
                .Column(NameGridColumn, filter => filter.Name)
                .Column(GroupGridColumn, filter => filter.Group)
                .Column(SubGroupGridColumn, filter => filter.SubGroup)
                .Apply();

            // A descending sort on the boolean puts network filters (true) before the others.
            // Within each, rows are ordered by group, then subgroup.
            SelectionFiltersGridView.SortInfo.ClearAndAddRange(new[]
            {
                new GridColumnSortInfo(IsNetworkGridColumn, ColumnSortOrder.Descending),
                new GridColumnSortInfo(GroupGridColumn, ColumnSortOrder.Ascending),
                new GridColumnSortInfo(SubGroupGridColumn, ColumnSortOrder.Ascending)
            });

            SelectionFiltersGridView.OptionsView.ColumnAutoWidth = false;
            SelectionFiltersGridView.OptionsView.ShowFooter = false;
            SelectionFiltersGridView.OptionsBehavior.Editable = false;
        }

        private SelectionFilter GetSelectedSelectionFilter()
        {
            // Null rows are skipped and the first remaining filter is returned. The result is null
            // when none remain.
            return Sequences.WhereNotNull(ControlBindings.GetDataRows<SelectionFilter>(SelectionFiltersGridView)).FirstOrDefault();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing the container releases the designer components registered in it.
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SelectSelectionFilter));
            ConfigurationFormAction = new ConfigurationFormAction();
            SelectionFiltersGridControl = new GridControl();
            SelectionFiltersGridView = new GridView();
            IsNetworkGridColumn = new GridColumn();
            NameGridColumn = new GridColumn();
            GroupGridColumn = new GridColumn();
            SubGroupGridColumn = new GridColumn();
            ((ISupportInitialize)SelectionFiltersGridControl).BeginInit();
            ((ISupportInitialize)SelectionFiltersGridView).BeginInit();
            SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, nameof(ConfigurationFormAction));
            ConfigurationFormAction.ApplyVisible = false;
            ConfigurationFormAction.ApplyEnabled = false;
            ConfigurationFormAction.Name = nameof(ConfigurationFormAction);
            ConfigurationFormAction.ResetVisible = false;
            // 
            // SelectionFiltersGridControl
            // 
            resources.ApplyResources(SelectionFiltersGridControl, nameof(SelectionFiltersGridControl));
            SelectionFiltersGridControl.MainView = SelectionFiltersGridView;
            SelectionFiltersGridControl.Name = nameof(SelectionFiltersGridControl);
            SelectionFiltersGridControl.ViewCollection.AddRange(new BaseView[] { SelectionFiltersGridView });
            // 
            // SelectionFiltersGridView
            // 
            SelectionFiltersGridView.Columns.AddRange(new GridColumn[] { IsNetworkGridColumn, NameGridColumn, GroupGridColumn, SubGroupGridColumn });
            SelectionFiltersGridView.GridControl = SelectionFiltersGridControl;
            SelectionFiltersGridView.Name = nameof(SelectionFiltersGridView);
            // 
            // IsNetworkGridColumn
            // 
            resources.ApplyResources(IsNetworkGridColumn, nameof(IsNetworkGridColumn));
            IsNetworkGridColumn.Name = nameof(IsNetworkGridColumn);
            // 
            // NameGridColumn
            // 
            resources.ApplyResources(NameGridColumn, nameof(NameGridColumn));
            NameGridColumn.Name = nameof(NameGridColumn);
            // 
            // GroupGridColumn
            // 
            resources.ApplyResources(GroupGridColumn, nameof(GroupGridColumn));
            GroupGridColumn.Name = nameof(GroupGridColumn);
            // 
            // SubGroupGridColumn
            // 
            resources.ApplyResources(SubGroupGridColumn, nameof(SubGroupGridColumn));
            SubGroupGridColumn.Name = nameof(SubGroupGridColumn);
            // 
            // SelectSelectionFilter
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(SelectionFiltersGridControl);
            Controls.Add(ConfigurationFormAction);
            Name = nameof(SelectSelectionFilter);
            Load += SelectionFilterForm_Load;
            ((ISupportInitialize)SelectionFiltersGridControl).EndInit();
            ((ISupportInitialize)SelectionFiltersGridView).EndInit();
            ResumeLayout(false);
        }

        private void SelectionFiltersGridView_RowClick(object sender, RowClickEventArgs e)
        {
            // Only a double-click confirms, and only when a row resolves to a filter. Setting
            // DialogResult on a modal form closes it.
            if (e.Clicks == 2)
            {
                if (GetSelectedSelectionFilter() != null)
                {
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
        }

        private string ValidationRequired_GetSelectionFilterValidationErrorMessage()
        {
            // A non-null row means no error.
            if (!Sequences.None(Sequences.WhereNotNull(ControlBindings.GetDataRows<SelectionFilter>(SelectionFiltersGridView))))
            {
                return null;
            }

            return "Nenhum item foi selecionado";
        }

        #endregion Methods
    }
}

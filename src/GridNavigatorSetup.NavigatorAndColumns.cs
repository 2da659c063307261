/*
 * Configures a DevExpress grid that edits a list of T rows: it builds the embedded navigator's
 * buttons, defines view event handlers that decide which cells may be edited and how they look,
 * and registers unbound columns backed by getter and setter delegates. Columns go through
 * AddColumn and its many thin wrappers, which fill the accessors and repositoryResolvers
 * dictionaries that View_CustomUnboundColumnData and GridView_CustomRowCellEdit later read.
 * IsCellEditable is shared by the styling, cancel and validation handlers, so all of them apply
 * the same read-only rules. The fluent methods return this same instance, and Apply attaches the
 * list-changed handler and refreshes the data source.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using Autodesk.Revit.DB;
using alleBex.Core.Revit;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;

namespace alleBex
{
    internal sealed partial class GridNavigatorSetup<T> where T : new()
    {
        private void InitializeGridNavigator()
        {
            // SetupContext holds the views and callbacks that the handlers registered below share;
            // Binder points it back at this instance.
            var context = new SetupContext();
            context.Binder = this;

            // The ImageIndex values set below refer to entries of this image list.
            Grid.EmbeddedNavigator.Buttons.ImageList = GridNavigatorImages;

            Grid.EmbeddedNavigator.Buttons.Append.Hint = "Add";
            Grid.EmbeddedNavigator.Buttons.Append.ImageIndex = 2;
            Grid.EmbeddedNavigator.Buttons.Remove.Hint = "Remove";
            Grid.EmbeddedNavigator.Buttons.Remove.ImageIndex = 3;
            // Clearing first means the custom buttons end up in exactly the order they are added
            // below.
            Grid.EmbeddedNavigator.Buttons.CustomButtons.Clear();

            var navigationButtons = new NavigatorButton[]
                                    {Grid.EmbeddedNavigator.Buttons.Edit,
                                     Grid.EmbeddedNavigator.Buttons.EndEdit,
                                     Grid.EmbeddedNavigator.Buttons.CancelEdit
                                    };
            SequenceHelpers.ForEach(navigationButtons, EventHandlers.Instance.SetNavigatorButtonEnabled);

            // This custom button has no image or hint and is kept visible, so it only occupies a
            // slot between the built-in buttons and Duplicate.
            DuplicateButtonSpacer = Grid.EmbeddedNavigator.Buttons.CustomButtons.Add();
            DuplicateButtonSpacer.Visible = true;

            DuplicateButton = Grid.EmbeddedNavigator.Buttons.CustomButtons.Add();
            DuplicateButton.ImageIndex = 8;
            DuplicateButton.Hint = "Duplicate";
            // The click runs Duplicate only when the wrapping command's CanExecute returns true.
            AddClickAction(DuplicateButton, new ActionSubscription(Duplicate));

            // Another blank visible button separates Duplicate from Bulk Update.
            Grid.EmbeddedNavigator.Buttons.CustomButtons.Add().Visible = true;

            var bulkUpdateButton = Grid.EmbeddedNavigator.Buttons.CustomButtons.Add();
            bulkUpdateButton.ImageIndex = 7;
            bulkUpdateButton.Hint = "Bulk Update";
            AddClickAction(bulkUpdateButton, new ActionSubscription(BulkUpdate));

            Grid.EmbeddedNavigator.Buttons.CustomButtons.Add().Visible = true;

            // The export button exists only when grid states exist and the view is a GridView; a
            // BandedGridView also passes the cast because it derives from GridView.
            if (HasGridStates)
            {
                var v = View as GridView;
                if (v != null)
                {
                    var exportReportButton = Grid.EmbeddedNavigator.Buttons.CustomButtons.Add();
                    exportReportButton.ImageIndex = 9;
                    exportReportButton.Hint = "Export PDF";
                    AddClickAction(exportReportButton, new ActionSubscription(context.ExportLayout));

                    // A second button is added after the export button and hidden; nothing else is
                    // set on it here.
                    var exportReportConfirmButton = Grid.EmbeddedNavigator.Buttons.CustomButtons.Add();
                    exportReportConfirmButton.Visible = false;
                }
            }

            ColumnView o = View;
            // Grid3 is null for views that are not GridViews, and the whole block is then skipped.
            context.Grid3 = o as GridView;
            if (context.Grid3 != null)
            {
                context.Grid3.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DefaultBoolean.True;

                // BulkUpdate calls cellValueAction; if this line is skipped, the field keeps
                // whatever it held before, and BulkUpdate returns early when it is null.
                cellValueAction = context.ApplyToMatchingRows;
                // ApplyNewItemRowPosition is queued in ExecuteBeforeShow rather than run now.
                ExecuteBeforeShow.Add(context.ApplyNewItemRowPosition);

                // One handler serves both group-row footers and the view footer, so both get the
                // same summary prefix.
                context.Grid3.CustomDrawFooterCell += GridView_CustomDrawFooterCell;
                context.Grid3.CustomDrawRowFooterCell += GridView_CustomDrawFooterCell;
                if (ErrorStatusColumn != null)
                {
                    context.Grid3.CustomDrawCell += EventHandlers.Instance.DrawStatusCell;
                }
            }

            o = View;
            // BandedGrid is set only when the view is banded.
            context.BandedGrid = o as BandedGridView;
            if (context.BandedGrid != null)
            {
                context.BandedGrid.OptionsView.ShowBands = false;
                context.BandedGrid.PopupMenuShowing += context.AddPopupMenuItem;
            }
        }

        /// <summary>
        /// Maps each summary type to the text that GridView_CustomDrawFooterCell puts in front of
        /// the footer value.
        /// </summary>
        private static Dictionary<DevExpress.Data.SummaryItemType, string> SummaryTypeText
        {
            get
            {
                return summaryTypeTexts;
            }
        }

        /// <summary>
        /// The unbound columns' readers and writers, and the editors chosen per row.
        /// </summary>
        private readonly Dictionary<GridColumn, (Func<object, object> Get, Action<object, object> Set)> accessors =
            new Dictionary<GridColumn, (Func<object, object> Get, Action<object, object> Set)>();

        /// <summary>
        /// Each column maps to a resolver that picks an editor per row object; only
        /// GridView_CustomRowCellEdit reads it.
        /// </summary>
        private readonly Dictionary<GridColumn, RepositoryItemResolver> repositoryResolvers =
            new Dictionary<GridColumn, RepositoryItemResolver>();

        private NavigatorCustomButton ToDataTableButton { get; set; }

        /// <summary>
        /// Runs the command when the navigator button is pressed.
        /// </summary>
        private void AddClickAction(NavigatorCustomButton button, ICommand command)
        {
            // Each call adds its own ButtonClick handler to the whole navigator, and the reference
            // check lets clicks on other buttons pass through. When CanExecute is false, the click
            // is left unhandled and default processing goes on.
            Grid.EmbeddedNavigator.ButtonClick += (sender, e) =>
            {
                if (ReferenceEquals(e.Button, button) && command.CanExecute(null))
                {
                    command.Execute(null);
                    e.Handled = true;
                }
            };
        }

        /// <summary>
        /// Adds a copy of each selected row after the rows, marked as added.
        /// </summary>
        private void Duplicate()
        {
            // Only an IList<T> data source can be appended to; for any other source the method
            // does nothing.
            if (!(View.DataSource is IList<T> list))
                return;

            // Selected handles become row objects, and OfType drops nulls and non-T rows such as
            // group rows. Read-only rows are skipped, and ToList finishes the query before the
            // list is changed. Example: three selected rows, one read-only, append two copies.
            var pairs = View.GetSelectedRows()
                .Select(View.GetRow)
                .OfType<T>()
                .Where(row => !IsItemReadOnly(row))
                .Select(EventHandlers.Instance.CreateItemPair)
                .ToList();

            foreach (var pair in pairs)
            {
                // The order is state change, then the OnRowCopy callback on source and copy, then
                // the append at the end of the list.
                EventHandlers.Instance.ApplyItemPairStateChange(pair);
                itemPairAction(pair.Item1, pair.Item2);
                list.Add(pair.Item2);
            }

            // The grid does not show the appended items until its data source is refreshed.
            Grid.RefreshDataSource();
        }

        /// <summary>
        /// Gives every row the focused cell's value.
        /// </summary>
        private void BulkUpdate()
        {
            var column = View.FocusedColumn;
            if (column == null || cellValueAction == null)
                return;

            // The focused cell's current value is handed on together with its column; in
            // InitializeGridNavigator this action is context.ApplyToMatchingRows.
            cellValueAction(column, View.GetFocusedRowCellValue(column));
        }

        private DataTable ConvertToDataTable()
        {
            var table = new DataTable();
            // Only visible columns are exported, in visible order, each keyed by its FieldName;
            // two columns with the same FieldName make Columns.Add throw.
            var columns = View.VisibleColumns.ToList();
            foreach (var column in columns)
            {
                // DataTable columns do not accept Nullable<T> types, so int? becomes int, and null
                // cells are stored as DBNull.
                table.Columns.Add(column.FieldName, Nullable.GetUnderlyingType(column.ColumnType) ?? column.ColumnType);
            }

            // Each handle from GetDataRowHandles yields one table row, and RowCellWriter fills its
            // cells column by column using that handle.
            foreach (var rowHandle in ControlBindings.GetDataRowHandles(View))
            {
                var writer = new RowCellWriter
                {
                    Row = table.NewRow(),
                    Context = new RowContext { RowHandle = rowHandle, Binder = this }
                };
                columns.ForEach(writer.WriteCellValue);
                table.Rows.Add(writer.Row);
            }

            return table;
        }

        /// <summary>
        /// A cell is editable only if all five checks pass. A null readOnlyColumns means no column
        /// is listed, and a null editableColumns means there is no whitelist. A column added
        /// without a setter fails both the list check and the ReadOnly flag.
        /// </summary>
        private bool IsCellEditable(GridColumn column, T row)
            => !IsItemReadOnly(row)
               && !(readOnlyColumns?.Contains(column) ?? false)
               && (editableColumns == null || editableColumns.Contains(column))
               && column.OptionsColumn.AllowEdit
               && !column.OptionsColumn.ReadOnly;

        private bool OrderRowFilter(T row)
            => readOnlyPredicate(row);

        private void OnItemsChanged(object sender, ListChangedEventArgs e)
        {
            // Only ItemAdded events from an IList<T> sender are handled; deletions, changes and
            // resets are ignored.
            if (e.ListChangedType != ListChangedType.ItemAdded || !(sender is IList<T> list))
                return;

            // The filter keeps the event args, and its two predicates are bound to its own methods
            // before the query below uses them.
            var filter = new ListChangeFilter { ListChangeArgs = e, Binder = this };
            filter.KeyMatcher = filter.MatchesKey;
            filter.RowFilter = filter.ApplyRowFilter;

            // Items are paired with their list index; each index that passes both filters goes to
            // indexAction when one is set.
            foreach (var entry in list.Select((item, index) => new KeyValuePair<int, T>(index, item))
                         .Where(filter.KeyMatcher)
                         .Where(filter.RowFilter))
            {
                indexAction?.Invoke(entry.Key);
            }
        }

        private void GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Rows that are not T, such as group rows, keep the default appearance.
            if (!(View.GetRow(e.RowHandle) is T row))
                return;

            // Read-only row colouring takes precedence; single cells are dimmed only in editable
            // rows, and only when DimReadOnlyColumnsValue is set.
            if (IsItemReadOnly(row))
            {
                e.Appearance.BackColor = ReadOnlyRowColor;
            }
            else if (DimReadOnlyColumnsValue && !IsCellEditable(e.Column, row))
            {
                e.Appearance.BackColor = ReadOnlyColumnColor;
            }
        }

        private void GridView_CustomDraw(object sender, RowCellCustomDrawEventArgs e)
        {
            // Only cells of PendingStatusColumn whose row status is not Unchanged show
            // pendingText; all other cells keep their normal text.
            if (e.Column == PendingStatusColumn && pendingText != null
                && View.GetRow(e.RowHandle) is IStatusProvider status
                && status.StatusInfo != null && status.StatusInfo.State != ChangeTrackerState.Unchanged)
            {
                e.DisplayText = pendingText;
            }
        }

        private void GridView_CustomDrawFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {
            // Summary types without an entry are drawn unchanged; a type with an entry has that
            // text placed before the computed value.
            if (SummaryTypeText.TryGetValue(e.Column.SummaryItem.SummaryType, out var text))
            {
                e.DisplayText = string.Concat(text, e.DisplayText);
            }
        }

        private void GridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Rows that are not T keep the column's own ColumnEdit.
            if (e.Column != null && repositoryResolvers.TryGetValue(e.Column, out var resolver))
            {
                var row = View.GetRow(e.RowHandle);
                if (row is T)
                {
                    e.RepositoryItem = resolver.ResolveRepositoryItem(row);
                }
            }
        }

        private void View_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Only columns registered through AddColumn and rows of type T are served. Writes are
            // dropped when Set is null, so edits to columns without a setter are lost.
            if (!accessors.TryGetValue(e.Column, out var accessor) || !(e.Row is T))
                return;

            if (e.IsGetData)
                e.Value = accessor.Get(e.Row);
            else if (accessor.Set != null)
                accessor.Set(e.Row, e.Value);
        }

        private void View_CancelableEvent(object sender, CancelEventArgs e)
        {
            var column = View.FocusedColumn;
            // Cancels the event when the focused cell fails IsCellEditable.
            if (column != null && View.GetFocusedRow() is T row && !IsCellEditable(column, row))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// When the view or the grid changes, the list-changed handler is attached again.
        /// </summary>
        private void View_Changed(object sender, EventArgs e)
            => AttachListChangedHandler();

        private void Grid_Changed(object sender, EventArgs e)
            => AttachListChangedHandler();

        private void View_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // The first edit of an Unchanged row marks it Modified; rows in any other state keep
            // that state.
            if (View.GetRow(e.RowHandle) is IStatusProvider status && status.StatusInfo != null
                && status.StatusInfo.State == ChangeTrackerState.Unchanged)
            {
                SleeveTypeChecker.SetState(status, ChangeTrackerState.Modified);
            }
        }

        private void View_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            // Only values of the same runtime type that implement IComparable are compared here.
            // Example: 3 and 5 give a negative result, while 3 and "a" fall back to the default
            // sort.
            if (e.Value1 is IComparable first && e.Value2 != null && e.Value1.GetType() == e.Value2.GetType())
            {
                e.Result = first.CompareTo(e.Value2);
                e.Handled = true;
            }
        }

        private void View_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            var column = View.FocusedColumn;
            // Editor values for cells that are not editable are rejected.
            if (column != null && View.GetFocusedRow() is T row && !IsCellEditable(column, row))
            {
                e.Valid = false;
            }
        }

        internal GridNavigatorSetup<T> AddColumn<TValue>(GridColumn column, Func<T, TValue> getter, Action<T, TValue> setter,
            Dictionary<TValue, string> labels = null, string fieldName = null, bool readOnly = false, bool fixedWidth = false,
            bool sortByDisplayText = false, bool bestFit = false, Func<T, RepositoryItem> repositoryResolver = null,
            Func<T, bool> readOnlyRows = null, UnitTypeMap? unitType = null)
        {
            // PropertyAccessor adapts the typed getter and setter to the object-based pair stored
            // in accessors.
            var accessor = new PropertyAccessor<TValue> { Getter = getter, Setter = setter };

            // An explicit fieldName wins, then an existing FieldName, then the column Name.
            // Example: no fieldName, empty FieldName and Name "colWidth" give FieldName
            // "colWidth".
            if (!string.IsNullOrEmpty(fieldName))
                column.FieldName = fieldName;
            if (string.IsNullOrEmpty(column.FieldName))
                column.FieldName = column.Name;

            column.UnboundType = UnboundTypeOf(typeof(TValue));
            // A repeated call for the same column replaces its accessor; Set stays null without a
            // setter.
            accessors[column] = (accessor.Get, setter == null ? null : new Action<object, object>(accessor.Set));

            if (setter == null || readOnly)
                readOnlyColumns = (readOnlyColumns ?? new GridColumn[0]).Append(column).ToArray();
            column.OptionsColumn.ReadOnly = setter == null || readOnly;
            column.OptionsColumn.FixedWidth = fixedWidth;

            if (sortByDisplayText)
                EventHandlers.Instance.SetColumnSortMode(column);

            // The lookup editor stores Key and shows Value; the labels are copied into a list now,
            // so later changes to the dictionary are not seen.
            if (labels != null)
            {
                column.ColumnEdit = new RepositoryItemLookUpEdit
                {
                    DataSource = labels.ToList(),
                    ValueMember = nameof(KeyValuePair<TValue, string>.Key),
                    DisplayMember = nameof(KeyValuePair<TValue, string>.Value)
                };
            }

            if (repositoryResolver != null)
                repositoryResolvers[column] = new RepositoryItemResolver { RepositoryResolver = repositoryResolver };

            // The predicate applies to whole rows, not to this column, and the last non-null
            // readOnlyRows passed in any call wins.
            if (readOnlyRows != null)
                ItemReadOnlyPredicate = readOnlyRows;

            // The unit is recorded even when it is null, and an existing tracker for the column is
            // updated to match.
            UserDefinedColumnInfo[column] = unitType;
            if (Columns.TryGetValue(column, out var tracker))
                tracker.UnitType = unitType;

            if (bestFit)
                column.BestFit();

            return this;
        }

        internal GridNavigatorSetup<T> AddColumn<TValue>(GridColumn column, Expression<Func<T, TValue>> selector,
            Dictionary<TValue, string> labels = null, bool readOnly = false, bool fixedWidth = false,
            bool sortByDisplayText = false, bool bestFit = false, Func<T, RepositoryItem> repositoryResolver = null,
            Func<T, bool> readOnlyRows = null, UnitTypeMap? unitType = null)
        {
            // The member name is used as the field name only when the column has none; a selector
            // that is not a plain member access gives null here, and AddColumn then falls back to
            // the column Name.
            var member = (selector.Body as MemberExpression)?.Member;
            // SetterOf returns null for members that cannot be written, and the column then
            // becomes read-only.
            return AddColumn(column, selector.Compile(), SetterOf(selector), labels,
                string.IsNullOrEmpty(column.FieldName) ? member?.Name : null, readOnly, fixedWidth,
                sortByDisplayText, bestFit, repositoryResolver, readOnlyRows, unitType);
        }

        internal GridNavigatorSetup<T> InitializeField<TValue>(GridColumn column, Expression<Func<T, TValue>> selector,
            Dictionary<TValue, string> labels = null, bool readOnly = false, bool fixedWidth = false,
            bool sortByDisplayText = false, bool bestFit = false, Func<T, RepositoryItem> repositoryResolver = null,
            Func<T, bool> readOnlyRows = null, UnitTypeMap? unitType = null)
            => AddColumn(column, selector, labels, readOnly, fixedWidth, sortByDisplayText, bestFit, repositoryResolver, readOnlyRows, unitType);

        internal GridNavigatorSetup<T> Column<TValue>(GridColumn column, Expression<Func<T, TValue>> selector)
            => AddColumn(column, selector);

        internal GridNavigatorSetup<T> SetSummary<TValue>(GridColumn column, Expression<Func<T, TValue>> selector,
            Dictionary<TValue, string> labels = null, bool readOnly = false, bool fixedWidth = false,
            bool sortByDisplayText = false, bool bestFit = false, Func<T, RepositoryItem> repositoryResolver = null,
            Func<T, bool> readOnlyRows = null, UnitTypeMap? unitType = null)
            => AddColumn(column, selector, labels, readOnly, fixedWidth, sortByDisplayText, bestFit, repositoryResolver, readOnlyRows, unitType);

        internal GridNavigatorSetup<T> WithColumn<TValue>(GridColumn column, Expression<Func<T, TValue>> selector)
            => AddColumn(column, selector);

        internal GridNavigatorSetup<T> AddCellBinding<TValue>(GridColumn column, Expression<Func<T, TValue>> selector,
            Dictionary<TValue, string> labels = null)
            => AddColumn(column, selector, labels);

        internal GridNavigatorSetup<T> BindToProperty<TValue>(GridColumn column, Expression<Func<T, TValue>> selector,
            Dictionary<TValue, string> labels = null, UnitTypeMap? unit = null)
            => AddColumn(column, selector, labels, unitType: unit);

        internal GridNavigatorSetup<T> BindToProperty<TValue>(GridColumn column, Expression<Func<T, TValue>> selector,
            Func<T, RepositoryItem> repositoryResolver)
            => AddColumn(column, selector, repositoryResolver: repositoryResolver);

        internal GridNavigatorSetup<T> BindToPropertyWithSelectionFilter<TValue>(GridColumn column, Expression<Func<T, TValue>> selector,
            string dialogName, Func<Category, bool> availableCategories)
        {
            // The editor is set before AddColumn, which leaves ColumnEdit alone because no labels
            // are passed.
            column.ColumnEdit = new RepositoryItemSelectionFilterEditButton
            {
                DialogName = dialogName,
                AvailableCategoriesFilter = availableCategories
            };
            return AddColumn(column, selector);
        }

        internal GridNavigatorSetup<T> OnRowCopy(Action<T, T> copy)
        {
            // A null callback becomes a no-op, so Duplicate can call itemPairAction without
            // checking it.
            itemPairAction = copy ?? EventHandlers.Instance.NoOpItemPair;
            return this;
        }

        /// <summary>
        /// Columns that are not text sort by what their cells show.
        /// </summary>
        internal GridNavigatorSetup<T> WithDefaults()
        {
            // Only the columns of View that pass IsUnboundPropertyColumn get the sort mode.
            SequenceHelpers.ForEach(StaticHolder0616.Invoke(View).Where(EventHandlers.Instance.IsUnboundPropertyColumn),
                EventHandlers.Instance.SetColumnSortMode);
            return this;
        }

        internal GridNavigatorSetup<T> WithSelection()
        {
            // Multi-select lets Duplicate copy several selected rows at once; other view types are
            // left unchanged.
            if (View is GridView gridView)
                gridView.OptionsSelection.MultiSelect = true;
            return this;
        }

        internal GridNavigatorSetup<T> Complete()
            => WithDefaults();

        internal GridNavigatorSetup<T> Build()
        {
            Grid.ForceInitialize();
            return this;
        }

        internal GridNavigatorSetup<T> Apply()
        {
            // Finish, MakeRequired, FinalizeConfiguration, TrackSummaryBarControl and Configure
            // all end here.
            AttachListChangedHandler();
            Grid.RefreshDataSource();
            return this;
        }

        internal void Finish()
            => Apply();

        internal void MakeRequired()
            => Apply();

        internal void FinalizeConfiguration()
            => Apply();

        internal void TrackSummaryBarControl()
            => Apply();

        internal GridView Configure()
        {
            Apply();
            // The cast throws InvalidCastException when View is not a GridView.
            return (GridView)View;
        }

        private static UnboundColumnType UnboundTypeOf(Type type)
        {
            // Nullable types are unwrapped first, so int? maps like int. Example: long gives
            // Integer, float gives Decimal, and Guid falls through to Object.
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string))
                return UnboundColumnType.String;
            if (type == typeof(bool))
                return UnboundColumnType.Boolean;
            if (type == typeof(int) || type == typeof(long) || type == typeof(short))
                return UnboundColumnType.Integer;
            if (type == typeof(decimal) || type == typeof(double) || type == typeof(float))
                return UnboundColumnType.Decimal;
            if (type == typeof(DateTime))
                return UnboundColumnType.DateTime;
            return UnboundColumnType.Object;
        }

        /// <summary>
        /// A writer for a selector that reads a writable property or field of the row itself; null otherwise.
        /// </summary>
        private static Action<T, TValue> SetterOf<TValue>(Expression<Func<T, TValue>> selector)
        {
            // Only selectors of the form x => x.Member qualify; x => x.A.B fails because the
            // member is not read from the parameter. Value-type rows are excluded because SetValue
            // would change a boxed copy, not the row.
            if (!(selector.Body is MemberExpression body) || body.Expression != selector.Parameters[0] || typeof(T).IsValueType)
                return null;

            switch (body.Member)
            {
                // GetSetMethod() returns only a public setter, so properties with private setters
                // stay read-only, as do readonly fields; every write goes through reflection.
                case PropertyInfo property when property.CanWrite && property.GetSetMethod() != null:
                    return (row, value) => property.SetValue(row, value);
                case FieldInfo field when !field.IsInitOnly:
                    return (row, value) => field.SetValue(row, value);
                default:
                    return null;
            }
        }
    }
}

/*
 * Nested helper classes for GridNavigatorSetup<T>, each holding a few captured fields and exposing
 * a method that is handed on as a predicate, selector or event handler. They filter column states
 * by visibility, copy grid cells into a DataRow, match rows by handle, index or cell text, and
 * resolve cell values and repository editors for typed rows. SetupContext exports the view to PDF,
 * writes one value into every editable data row, sets where the new-item row appears, and adds an
 * item to the column header menu. GridStateContext runs pre-show actions, captures the current
 * layout and then restores a stored one. The fields each method reads must be assigned before that
 * method is used as a delegate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal sealed partial class GridNavigatorSetup<T> where T : new()
    {
        private sealed partial class EventHandlers
        {
            /// <summary>
            /// Selects a column's state entry only when its column is currently visible.
            /// </summary>
            internal bool HasColumnState(KeyValuePair<GridColumn, ColumnState> pair)
            {
                return pair.Key.Visible;
            }

            internal ColumnState CreateColumnState(GridColumn column)
            {
                return new ColumnState(column);
            }
        }

        private sealed class ColumnValueStore
        {
            public Dictionary<GridColumn, UnitTypeMap?> ColumnValues;

            /// <summary>
            /// Assigns by key, so a repeated column replaces its earlier value instead of throwing;
            /// ColumnValues must already be assigned.
            /// </summary>
            internal void StoreColumnValue(KeyValuePair<GridColumn, UnitTypeMap?> column)
            {
                ColumnValues[column.Key] = column.Value;
            }
        }

        private sealed class RowContext
        {
            public int RowHandle;
            public GridNavigatorSetup<T> Binder;
        }

        private sealed class RowCellWriter
        {
            public DataRow Row;
            public RowContext Context;

            /// <summary>
            /// Copies the raw cell value into the DataRow column named after the grid field; the
            /// DataRow indexer throws ArgumentException if no such column exists.
            /// </summary>
            internal void WriteCellValue(GridColumn column)
            {
                Row[column.FieldName] = Context.Binder.View.GetRowCellValue(Context.RowHandle, column);
            }

            /// <summary>
            /// Writes the cell's formatted display text, not its raw value, into the DataRow column
            /// named by GetColumnText.
            /// </summary>
            internal void ClearCellValue(GridColumn column)
            {
                Row[GetColumnText(column)] = Context.Binder.View.GetRowCellDisplayText(Context.RowHandle, column);
            }
        }

        private sealed class ColumnRowFilter
        {
            public GridNavigatorSetup<T> Binder;
            public GridColumn Column;

            internal bool MatchesRowHandle(int rowHandle)
            {
                return rowHandle == Binder.View.FocusedRowHandle;
            }
        }

        private sealed class ColumnNameFilter
        {
            public string ColumnName;
            public ColumnRowFilter Context;

            /// <summary>
            /// The cast throws InvalidCastException for a non-string cell value; string.Equals
            /// compares ordinally, and a null cell matches only a null ColumnName.
            /// </summary>
            internal bool MatchesCellValue(int rowHandle)
            {
                return string.Equals(ColumnName, (string)Context.Binder.View.GetRowCellValue(rowHandle, Context.Column));
            }
        }

        private sealed class CellChangeFilter
        {
            public CellValueChangedEventArgs CellChangeArgs;
            public Func<ValueTuple<int, int, object>, int> RowSelector;

            /// <summary>
            /// Returns 0 for cells whose row handle equals the changed row and 1 for all others, so
            /// used as an ordering key it puts the changed row's cells first.
            /// </summary>
            internal int CompareRowHandle(ValueTuple<int, int, object> cell)
            {
                if (cell.Item1 != CellChangeArgs.RowHandle)
                    return 1;

                return 0;
            }
        }

        private sealed class ListChangeFilter
        {
            public ListChangedEventArgs ListChangeArgs;
            public GridNavigatorSetup<T> Binder;
            public Func<KeyValuePair<int, T>, bool> KeyMatcher;
            public Func<KeyValuePair<int, T>, bool> RowFilter;

            /// <summary>
            /// Matches the entry whose key equals the list change's NewIndex.
            /// </summary>
            internal bool MatchesKey(KeyValuePair<int, T> entry)
            {
                return entry.Key == ListChangeArgs.NewIndex;
            }

            internal bool ApplyRowFilter(KeyValuePair<int, T> entry)
            {
                return Binder.OrderRowFilter(entry.Value);
            }
        }

        private sealed class ValueResolver
        {
            public ColumnState State;
            public PropertyInfo Property;

            /// <summary>
            /// Uses the column state's getter first and falls back to reflection when there is no
            /// getter or it returns null, so a getter that returns null for a real value still
            /// triggers the reflective read.
            /// </summary>
            internal object ResolveValue(KeyValuePair<int, T> entry)
            {
                Func<object, object> getter = State.Getter;
                object value = getter?.Invoke(entry.Value);

                if (value == null)
                    value = Property.GetValue(entry.Value);

                return value;
            }
        }

        private sealed class PropertyAccessor<TValue>
        {
            public Func<T, TValue> Getter;
            public Action<T, TValue> Setter;

            /// <summary>
            /// The cast throws InvalidCastException if the row is not a T.
            /// </summary>
            internal object Get(object row)
            {
                return Getter((T)row);
            }

            /// <summary>
            /// Unboxing a null value into a value-type TValue throws NullReferenceException, and a
            /// value of another type throws InvalidCastException.
            /// </summary>
            internal void Set(object row, object value)
            {
                Setter((T)row, (TValue)value);
            }
        }

        private sealed class RepositoryItemResolver
        {
            public Func<T, RepositoryItem> RepositoryResolver;

            internal RepositoryItem ResolveRepositoryItem(object row)
            {
                return RepositoryResolver((T)row);
            }
        }

        private sealed class SetupContext
        {
            public GridNavigatorSetup<T> Binder;
            public GridView Grid3;
            public BandedGridView BandedGrid;
            public EventHandler PopupItemClick;

            /// <summary>
            /// The dialog is owned by the grid's form and filtered to .pdf files; the export runs
            /// only on OK, and the using block disposes the dialog either way.
            /// </summary>
            internal void ExportLayout()
            {
                using (XtraSaveFileDialog saveFile = ControlBindings.ConfigureFileDialog(new XtraSaveFileDialog(), null, string.Concat("PDF Export", "|*", ".pdf")))
                {
                    if (saveFile.ShowDialog(Binder.Grid.FindForm()) == DialogResult.OK)
                        Binder.View.ExportToPdf(saveFile.FileName);
                }
            }

            /// <summary>
            /// Gets the data row handles, keeps only those whose cell is editable for this column
            /// and row object, and then sets the same value in each one.
            /// </summary>
            internal void ApplyToMatchingRows(GridColumn column, object value)
            {
                ColumnValueApplier applier = new ColumnValueApplier();
                applier.Controller = this;
                applier.Column = column;
                applier.Value = value;

                SequenceHelpers.ForEach(ControlBindings.GetDataRowHandles((GridView)Binder.View).Where(applier.CanApplyToRow), applier.ApplyToRow);
            }

            /// <summary>
            /// Example: with AllowRowEditing false, AllowAddRows Default and Editable true, the
            /// new-item row goes to the bottom; if AllowRowEditing is true, it is hidden whatever
            /// the other options are.
            /// </summary>
            internal void ApplyNewItemRowPosition()
            {
                GridOptionsView options = Grid3.OptionsView;

                bool canAddRows = !Binder.AllowRowEditing &&
                                  (Grid3.OptionsBehavior.AllowAddRows == DefaultBoolean.True ||
                                   (Grid3.OptionsBehavior.AllowAddRows == DefaultBoolean.Default && Grid3.OptionsBehavior.Editable));

                options.NewItemRowPosition = canAddRows ? NewItemRowPosition.Bottom : NewItemRowPosition.None;
            }

            /// <summary>
            /// Acts only on column header menus and inserts the new item right after the first item
            /// the predicate matches; if none matches, the menu is left as it is.
            /// </summary>
            internal void AddPopupMenuItem(object sender, PopupMenuShowingEventArgs e)
            {
                if (e.MenuType != GridMenuType.Column)
                    return;

                var columnItem = e.Menu.Items
                    .OfType<DXMenuItem>()
                    .FirstOrDefault(EventHandlers.Instance.IsMenuItemForStringId);

                if (columnItem is null)
                    return;

                int index = e.Menu.Items.IndexOf(columnItem);
                DXMenuItem menuItem = new DXMenuItem("Delete Shared paramenter");

                // The handler delegate is created once and cached, so later popups attach the same
                // instance.
                menuItem.Click += PopupItemClick ?? (PopupItemClick = new EventHandler(OnPopupItemClick));

                e.Menu.Items.Insert(index + 1, menuItem);
            }

            /// <summary>
            /// Opens the banded view's customization window.
            /// </summary>
            internal void OnPopupItemClick(object sender, EventArgs e)
            {
                BandedGrid.ShowCustomization();
            }
        }

        private sealed class ColumnValueApplier
        {
            public GridColumn Column;
            public object Value;
            public SetupContext Controller;

            internal bool CanApplyToRow(int rowHandle)
            {
                // Fetches the row object for the handle and asks the binder whether this column's
                // cell can be edited for it.
                return Controller.Binder.IsCellEditable(Column, (T)Controller.Binder.View.GetRow(rowHandle));
            }

            internal void ApplyToRow(int rowHandle)
            {
                Controller.Binder.View.SetRowCellValue(rowHandle, Column, Value);
            }
        }

        private sealed partial class GridStateContext
        {
            public GridNavigatorSetup<T> Binder;
            public GridState SavedState;
            public GridView Grid2;
            public string LayoutName;
            public Control Host;
            public NavigatorCustomButton NavigatorButton;

            internal void Initialize()
            {
                // Runs the registered before-show actions before any layout is captured.
                Binder.ExecuteBeforeShow.ForEach(EventHandlers.Instance.RunAction);

                SavedState = new GridState
                {
                    Name = string.Empty,
                    Id = Guid.Empty.ToString()
                };

                // Captures the grid's current layout into SavedState before a stored layout
                // replaces it.
                SavedState.SaveLayout(Grid2);

                (new GridStateRepository().GetOrCreateStateList(LayoutName).GetDefaultState()
                    ?? GridStateRepository.GetOrCreateState(Grid2, LayoutName)).RestoreLayout(Grid2);
            }
        }
    }
}

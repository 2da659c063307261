/*
 * Connects a generic item grid to its behaviour: it subscribes OnItemsChanged to the bound list,
 * turns the table-export button into a command, and recognises status columns by reference. The
 * nested EventHandlers class holds a shared Instance and public static delegate fields. Its
 * instance methods have signatures that fit those fields; for example, ReturnSameColumn fits
 * IdentityColumnSelector and DrawStatusCell fits CustomDrawCellHandler. Most of these methods
 * return a fixed value or pass a value through. DrawStatusCell, IsUnboundPropertyColumn and
 * ApplyItemPairStateChange hold the real decisions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Input;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.UI;
using DevExpress.Data;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using alleBex.Core.Data;
using alleBex.Core.Helpers;
using alleBex.Core.Library.Revit.Schedules;
using alleBex.Core.Library.Revit.UI;
using alleBex.Core.Revit.UI;
using Binding = System.Windows.Data.Binding;
using Color = System.Drawing.Color;

namespace alleBex
{
    sealed partial class GridNavigatorSetup<T> where T : new()
    {
        void AttachListChangedHandler()
        {
            if (View.DataSource is BindingList<T> blist)
            {
                // Removing before adding keeps exactly one subscription when this runs again for
                // the same list. Removing a handler that was never added does nothing. A data
                // source that is not a BindingList<T> gets no handler.
                blist.ListChanged -= OnItemsChanged;
                blist.ListChanged += OnItemsChanged;
            }
        }

        /// <summary>
        /// The `is true` pattern makes only a true result mark the row read-only; any other result
        /// leaves it editable.
        /// </summary>
        Boolean IsItemReadOnly(T row)
            => ItemReadOnlyPredicate(row) is true;

        void RegisterToDataTableCommand()
        {
            // Pressing the button builds a table of the visible columns' values.
            AddClickAction(ToDataTableButton, new ActionSubscription(() => ConvertToDataTable()));
        }

        /// <summary>
        /// The comparison is by reference against the pending and error status columns. A different
        /// column object with the same field name does not match.
        /// </summary>
        Boolean IsStatusColumnSet(GridColumn column)
            => column.Either(
                col => col == PendingStatusColumn,
                col => col == ErrorStatusColumn);

        /// <summary>
        /// String.Concat treats a null part as empty, so a column with no FieldName still yields
        /// the other two parts.
        /// </summary>
        internal static String GetColumnText(GridColumn column)
            => String.Concat(column.FieldName, ResourceStrings.GetString(1836), Conduit2.GetName());

        /// <summary>
        /// Wraps a plain Action as an ICommand. CanExecute is always true, so the command never has
        /// to announce a change. The event accessors therefore discard every subscription, and
        /// Execute ignores its parameter.
        /// </summary>
        sealed class ActionSubscription : ICommand
        {
            readonly Action commandAction;

            public ActionSubscription(Action action)
            {
                commandAction = action;
            }

            public event EventHandler? CanExecuteChanged
            {
                add { }
                remove { }
            }

            Action Action => commandAction;

            public Boolean CanExecute(Object? parameter) => true;

            public void Execute(Object? parameter) => Action();
        }

        [Serializable]
        sealed partial class EventHandlers
        {
            /// <summary>
            /// These static delegates can be set and swapped at run time. They start as null until
            /// something assigns them.
            /// </summary>
            public static Func<GridColumn, GridColumn> IdentityColumnSelector;
            public static Func<GridColumn, ScheduleGridColumnController> ColumnToTracker;
            public static Func<T, Boolean> IsItemReadOnlySelector;
            public static Action<T, T> ItemPairAction;
            public static Func<T, Boolean> IsItemSelectable;
            public static Action<NavigatorButton> ConfigureNavigatorButton;
            public static RowCellCustomDrawEventHandler CustomDrawCellHandler;
            public static Func<DXMenuItem, Boolean> IsGridStringMenuItem;
            public static Func<GridColumn, Boolean> IsStatusColumn;
            public static Action<GridColumn> ColumnAction;
            public static Action<Action> InvokeAction;
            public static Func<T, (T, T)> ToItemPair;
            public static Action<(T, T)> ApplyItemPairState;
            public static Func<KeyValuePair<GridColumn, ScheduleGridColumnController>, GridColumn> SelectPairColumn;
            public static Func<KeyValuePair<GridColumn, ScheduleGridColumnController>, UnitTypeMap?> SelectPairNullableKey;
            public static Func<Element, ElementId> SelectElementId;
            public static Func<GridColumn, Boolean> IsColumnEditable;
            public static Func<GridColumn, Boolean> IsColumnUnbound;
            public static Func<GridColumn, Int32> ColumnIndexSelector;
            public static Func<(Int32, Int32, Object), Int32> TupleItemSelector;
            public static Func<KeyValuePair<GridColumn, ScheduleGridColumnController>, Boolean> IsPairTracked;
            public static Func<GridColumn, ScheduleGridColumnController> TrackColumn;

            /// <summary>
            /// Single shared instance whose methods can be bound to the static delegates above.
            /// </summary>
            public static readonly EventHandlers Instance = new EventHandlers();

            internal GridColumn ReturnSameColumn(GridColumn column)
                => column;

            internal ScheduleGridColumnController CreateColumnTracker(GridColumn column)
                => new ScheduleGridColumnController(column);

            /// <summary>
            /// Every item is reported as not editable.
            /// </summary>
            internal Boolean CanEditItem(T item)
                => false;

            internal void NoOpItemPair(T item, T other)
            {
            }

            internal Boolean IsItemVisible(T item)
                => true;

            internal void SetNavigatorButtonEnabled(NavigatorButton button)
            {
                // Every button passed here ends up disabled, whatever its previous state.
                button.Enabled = false;
            }

            internal void DrawStatusCell(Object sender, RowCellCustomDrawEventArgs e)
            {
                var column = e.Column;
                // A row that does not implement IStatusProvider, or that has no StatusInfo, falls
                // through to the grid's normal drawing. A row whose state is anything other than
                // Modified does the same.
                var status = column.View.GetRow(e.RowHandle) as IStatusProvider;
                var tracker = status?.StatusInfo;
                if (tracker == null || tracker.State != ChangeTrackerState.Modified)
                    return;

                // Draws the normal cell first so that the orange lines are painted on top of it.
                e.DefaultDraw();
                var bounds = e.Bounds;
                var pen = e.Cache.GetPen(Color.Orange);
                // The bottom and top lines reach one pixel past each side, so the lines of
                // neighbouring cells join into one strip.
                e.Graphics.DrawLine(pen, bounds.Left - 1, bounds.Bottom - 1, bounds.Right + 1, bounds.Bottom - 1);
                e.Graphics.DrawLine(pen, bounds.Left - 1, bounds.Top, bounds.Right + 1, bounds.Top);
                // Vertical edges are drawn only at the outer columns, so a modified row gets one
                // rectangle. With three visible columns, index 0 gets the left edge and index 2
                // the right edge. Index 1 gets only the top and bottom lines.
                if (column.VisibleIndex == 0)
                    e.Graphics.DrawLine(pen, bounds.Left - 1, bounds.Bottom, bounds.Left - 1, bounds.Top);
                if (column.VisibleIndex == e.Column.View.VisibleColumns.Count - 1)
                    e.Graphics.DrawLine(pen, bounds.Right, bounds.Bottom, bounds.Right, bounds.Top);
                // Setting Handled stops the grid from painting the cell again over the border.
                e.Handled = true;
            }

            internal Boolean IsMenuItemForStringId(DXMenuItem item)
                => item.Tag is GridStringId id && id == GridStringId.MenuColumnGroup;

            internal Boolean IsUnboundPropertyColumn(GridColumn column)
            {
                // Cases: a String unbound column gives false. A bound column with a String
                // property gives false, and one with an Int32 property gives true. Any other
                // unbound type gives true.
                if (column.UnboundType == UnboundColumnType.String)
                    return false;
                // A bound column counts unless its T property is a String. A field with no
                // matching property gives a null type, so it counts too.
                if (column.UnboundType == UnboundColumnType.Bound)
                {
                    var property = typeof(T).GetProperty(column.FieldName);
                    var propertyType = property == null ? null : property.PropertyType;
                    return propertyType != typeof(String);
                }
                return true;
            }

            internal void SetColumnSortMode(GridColumn column)
            {
                // The column then sorts by its displayed text, not by the underlying value.
                column.SortMode = ColumnSortMode.DisplayText;
            }

            /// <summary>
            /// Runs the action at once on the calling thread.
            /// </summary>
            internal void RunAction(Action action)
                => action();

            internal (T, T) CreateItemPair(T item)
                => (item, ResourceLoader2.Clone(item));

            internal void ApplyItemPairStateChange((T, T) pair)
            {
                // Only the second item of the pair is marked Added. A copy that is not an
                // IStatusProvider is left unchanged.
                if (pair.Item2 is IStatusProvider status)
                    SleeveTypeChecker.SetState(status, ChangeTrackerState.Added);
            }

            internal GridColumn GetPairColumn(KeyValuePair<GridColumn, ScheduleGridColumnController> pair)
                => pair.Key;

            internal UnitTypeMap? GetPairNullableKey(KeyValuePair<GridColumn, ScheduleGridColumnController> pair)
                => pair.Value.UnitType;

            internal ElementId GetElementId(Element element)
                => element.Id;

            internal Boolean ResolveColumnMethod(GridColumn column)
                => Sequences.IsAnyOf(column.ColumnType, new[]
                {
                    typeof(String),
                    typeof(Boolean),
                    typeof(Int32),
                    typeof(Decimal),
                    typeof(Double),
                    typeof(DateTime)
                });

            internal Boolean IsColumnTypeMatch(GridColumn column)
                => String.Equals(column.FieldName, ResourceStrings.GetString(410942));

            internal Int32 GetColumnSortIndex(GridColumn column)
                => column.VisibleIndex;

            internal Int32 GetSecondItem((Int32, Int32, Object) tuple)
                => tuple.Item2;
        }
    }
}

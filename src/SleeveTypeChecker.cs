using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class SleeveTypeChecker
    {
        /// <summary>
        /// The view's columns bound to the status members of its rows; null where the view has none.
        /// </summary>
        internal static void GetPendingAndErrorColumns(GridView view, out GridColumn pendingColumn, out GridColumn errorColumn)
        {
            pendingColumn = view.Columns.FirstOrDefault(column => column.FieldName == nameof(ChangeTracker.State));
            errorColumn = view.Columns.FirstOrDefault(column => column.FieldName == nameof(ChangeTracker.ValidationMessage));
        }

        internal static void SetState(IStatusProvider status, ChangeTrackerState state) => status.StatusInfo.State = state;

        internal static void SetChangeTrackerState(IStatusProvider status, ChangeTrackerState state) => status.StatusInfo.State = state;
    }
}

using System;
using System.ComponentModel;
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

        /// <summary>
        /// Shows the list's new records and warns, under the caption, of those that fail their
        /// validation.
        /// </summary>
        internal static void ChangeTrackerIncludeChanges<T>(BindingList<T> data, string caption) where T : class, IStatusProvider
        {
            data.ResetBindings();
            string[] messages = data.Select(item => item.StatusInfo.ValidationMessage).Where(message => !string.IsNullOrEmpty(message)).ToArray();
            if (messages.Length > 0)
            {
                MessageDialog.ShowWarning(string.Join(Environment.NewLine, messages), caption);
            }
        }

        /// <summary>
        /// Whether the record holds changes not saved yet.
        /// </summary>
        internal static bool Check(IEditableRecord item) => item is IStatusProvider status && status.StatusInfo.State != ChangeTrackerState.Unchanged;
    }
}

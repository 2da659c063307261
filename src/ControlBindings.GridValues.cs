using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace alleBex
{
    internal static partial class ControlBindings
    {
        /// <summary>
        /// Sets the cell's value only when it differs, so a cell that follows another raises no
        /// change when it already holds the value.
        /// </summary>
        public static void SetValue(this ColumnView view, int rowHandle, GridColumn column, object value)
        {
            if (!Equals(view.GetRowCellValue(rowHandle, column), value))
            {
                view.SetRowCellValue(rowHandle, column, value);
            }
        }
    }
}

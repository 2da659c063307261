using DevExpress.XtraGrid.Views.Base;

namespace alleBex
{
    internal static class RowAccessor
    {
        internal static object GetRow(ColumnView view, int rowHandle) => view.GetRow(rowHandle);
    }
}

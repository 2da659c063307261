using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class RowSelectionAccessor
    {
        internal static bool IsSelected(GridView view, int rowHandle) => view.IsRowSelected(rowHandle);
    }
}

using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class InstanceHolder0410
    {
        internal static bool Invoke(GridView view, int rowHandle) => view.IsNewItemRow(rowHandle);
    }
}

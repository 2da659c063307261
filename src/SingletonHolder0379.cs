using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class SingletonHolder0379
    {
        internal static object Invoke(GridView view, int rowHandle) => view.GetRow(rowHandle);
    }
}

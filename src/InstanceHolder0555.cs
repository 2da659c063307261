using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class InstanceHolder0555
    {
        internal static void Invoke(GridView view, SelectionChangedEventHandler handler) => view.SelectionChanged += handler;
    }
}

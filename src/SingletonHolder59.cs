using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;

namespace alleBex
{
    internal static class SingletonHolder59
    {
        internal static void Call(VGridControl grid, RowChangedEventHandler handler) => grid.RowChanged += handler;
    }
}

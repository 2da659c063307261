using DevExpress.XtraBars;

namespace alleBex
{
    internal static class ItemClickBinder
    {
        internal static void Call(BarItem item, ItemClickEventHandler handler) => item.ItemClick += handler;
    }
}

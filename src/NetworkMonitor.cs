using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.ViewInfo;

namespace alleBex
{
    internal static class NetworkMonitor
    {
        internal static ScrollBarBase Call(VGridScrollInfo scrollInfo) => scrollInfo.VScroll;
    }
}

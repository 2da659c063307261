using DevExpress.XtraVerticalGrid.ViewInfo;

namespace alleBex
{
    internal static class Holder41
    {
        internal static bool Call(VGridScrollInfo scrollInfo) => scrollInfo.VScrollVisible;
    }
}

using DevExpress.XtraVerticalGrid.ViewInfo;

namespace alleBex
{
    internal static class ScrollInfoReader
    {
        internal static VGridScrollInfo Call(BaseViewInfo viewInfo) => viewInfo.ScrollInfo;
    }
}

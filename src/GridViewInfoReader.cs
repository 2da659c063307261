using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.ViewInfo;

namespace alleBex
{
    internal static class GridViewInfoReader
    {
        internal static BaseViewInfo Call(VGridControl grid) => grid.ViewInfo;
    }
}

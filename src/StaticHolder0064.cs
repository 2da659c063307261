using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;

namespace alleBex
{
    internal static class StaticHolder0064
    {
        internal static VGridRows Call(VGridControl grid) => grid.Rows;
    }
}

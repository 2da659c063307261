using DevExpress.XtraVerticalGrid;

namespace alleBex
{
    internal static class SelfInstanceHolder0092
    {
        internal static int Call(VGridControl grid) => grid.RowHeaderWidth;
    }
}

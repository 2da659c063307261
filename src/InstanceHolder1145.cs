using DevExpress.XtraVerticalGrid;

namespace alleBex
{
    internal static class InstanceHolder1145
    {
        internal static void Call(VGridControl grid, int width) => grid.RecordWidth = width;
    }
}

using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;

namespace alleBex
{
    internal static class RowOwnershipCheck
    {
        internal static bool Call(VGridControl grid, BaseRow row) => row.Grid == grid;
    }
}

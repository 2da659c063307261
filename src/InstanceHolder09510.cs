using DevExpress.XtraVerticalGrid.Rows;

namespace alleBex
{
    internal static class InstanceHolder09510
    {
        internal static void Call(BaseRow row, bool expanded) => row.Expanded = expanded;
    }
}

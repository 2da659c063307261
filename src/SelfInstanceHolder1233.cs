using DevExpress.XtraVerticalGrid.Rows;

namespace alleBex
{
    internal static class SelfInstanceHolder1233
    {
        internal static bool Call(BaseRow row) => row.Expanded;
    }
}

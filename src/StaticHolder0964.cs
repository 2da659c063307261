using DevExpress.XtraVerticalGrid.Rows;

namespace alleBex
{
    internal static class StaticHolder0964
    {
        internal static RowProperties Call(CategoryRow row) => row.Properties;
    }
}

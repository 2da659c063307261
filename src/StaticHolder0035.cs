using DevExpress.XtraVerticalGrid.Rows;

namespace alleBex
{
    internal static class StaticHolder0035
    {
        internal static string Call(RowProperties properties) => properties.Caption;
    }
}

using DevExpress.XtraVerticalGrid.Rows;

namespace alleBex
{
    internal static class CategoryRowConverter
    {
        internal static CategoryRow CastToCategoryRow(BaseRow row) => (CategoryRow)row;
    }
}

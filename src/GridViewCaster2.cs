using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class GridViewCaster2
    {
        internal static GridView AsGridView(ColumnView view) => view as GridView;
    }
}

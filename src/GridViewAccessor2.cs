using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class GridViewAccessor2
    {
        internal static GridOptionsView Get(GridView view) => view.OptionsView;
    }
}

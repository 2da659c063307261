using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class StaticHolder1019
    {
        internal static GridOptionsView Invoke(GridView view) => view.OptionsView;
    }
}

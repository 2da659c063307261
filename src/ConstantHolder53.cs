using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class ConstantHolder53
    {
        internal static GridOptionsView Invoke(GridView view) => view.OptionsView;
    }
}

using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class SelfHolder037
    {
        internal static GridOptionsSelection Invoke(GridView view) => view.OptionsSelection;
    }
}

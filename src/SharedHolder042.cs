using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class SharedHolder042
    {
        internal static void Invoke(GridView view, CustomRowCellEditEventHandler handler) => view.CustomRowCellEdit += handler;
    }
}

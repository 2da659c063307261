using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class StaticHolder066
    {
        internal static int Invoke(GridView view) => view.FocusedRowHandle;
    }
}

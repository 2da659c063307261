using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class StateHolder077
    {
        internal static void Invoke(GridView view, RowCellCustomDrawEventHandler handler) => view.CustomDrawCell += handler;
    }
}

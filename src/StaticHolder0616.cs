using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace alleBex
{
    internal static class StaticHolder0616
    {
        internal static GridColumnCollection Invoke(ColumnView view) => view.Columns;
    }
}

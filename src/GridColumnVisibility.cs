using DevExpress.XtraGrid.Columns;

namespace alleBex
{
    internal static class GridColumnVisibility
    {
        internal static void Apply(GridColumn column) => column.Visible = false;
    }
}

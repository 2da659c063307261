using DevExpress.XtraGrid;

namespace alleBex
{
    internal static class GridControlBinder
    {
        internal static void Bind(GridControl gridControl, object dataSource) => gridControl.DataSource = dataSource;

        internal static void BindGridControlToList(GridControl gridControl, object dataSource) => gridControl.DataSource = dataSource;
    }
}

using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class GridFlagSetter
    {
        internal static void Set(GridOptionsView options, bool value) => options.ShowGroupPanel = value;
    }
}

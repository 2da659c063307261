using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class SelfInstanceHolder1014
    {
        internal static void Invoke(GridOptionsView options, bool showGroupPanel) => options.ShowGroupPanel = showGroupPanel;
    }
}

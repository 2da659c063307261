using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class FontCatalog
    {
        internal static void Invoke(GridOptionsView options, bool value) => options.ShowFooter = value;
    }
}

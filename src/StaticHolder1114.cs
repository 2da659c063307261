using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class StaticHolder1114
    {
        internal static void Invoke(GridOptionsSelection options, bool value) => options.MultiSelect = value;
    }
}

using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class GridOptionsSetter
    {
        internal static void Set(GridOptionsView options, DefaultBoolean value) => options.ShowHorizontalLines = value;
    }
}

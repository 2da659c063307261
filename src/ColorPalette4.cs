using DevExpress.XtraVerticalGrid;

namespace alleBex
{
    internal static class ColorPalette4
    {
        internal static void Call(VGridControl grid, bool editable) => grid.OptionsBehavior.Editable = editable;
    }
}

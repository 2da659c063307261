using DevExpress.XtraVerticalGrid;

namespace alleBex
{
    internal static class SingletonHolder1238
    {
        internal static VGridOptionsView Call(VGridControl grid) => grid.OptionsView;
    }
}

using DevExpress.XtraVerticalGrid;

namespace alleBex
{
    internal static class StaticHolder1153
    {
        internal static void Call(VGridOptionsView options, int width) => options.FixedLineWidth = width;
    }
}

using DevExpress.XtraBars;

namespace alleBex
{
    internal static class ColorPalette5
    {
        internal static void Invoke(BarOptions options, bool drawDragBorder) => options.DrawDragBorder = drawDragBorder;
    }
}

using DevExpress.XtraBars;

namespace alleBex
{
    internal static class StaticHolder1172
    {
        internal static BarItemImageOptions Call(BarButtonItem button) => button.ImageOptions;
    }
}

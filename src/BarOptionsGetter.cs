using DevExpress.XtraBars;

namespace alleBex
{
    internal static class BarOptionsGetter
    {
        internal static BarOptions Invoke(Bar bar) => bar.OptionsBar;
    }
}

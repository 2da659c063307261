using DevExpress.XtraBars;

namespace alleBex
{
    internal static class StaticHolder725
    {
        internal static Bars Invoke(BarManager barManager) => barManager.Bars;
    }
}

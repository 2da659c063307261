using DevExpress.XtraBars;

namespace alleBex
{
    internal static class TypeHolder053
    {
        internal static void Invoke(BarManager barManager, bool value) => barManager.AllowQuickCustomization = value;
    }
}

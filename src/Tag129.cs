using DevExpress.XtraBars;

namespace alleBex
{
    internal static class Tag129
    {
        internal static void Invoke(BarManager barManager, bool value) => barManager.AllowShowToolbarsPopup = value;
    }
}

using DevExpress.XtraBars;

namespace alleBex
{
    internal static class SingletonHolder922
    {
        internal static void Invoke(BarManager barManager, bool value) => barManager.AllowMoveBarOnToolbar = value;
    }
}

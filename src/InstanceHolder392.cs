using DevExpress.XtraBars;

namespace alleBex
{
    internal static class InstanceHolder392
    {
        internal static void Invoke(BarManager manager, bool value) => manager.AllowCustomization = value;
    }
}

using DevExpress.XtraBars;

namespace alleBex
{
    internal static class ConstantHolder0732
    {
        internal static void Call(BarItem item, string caption) => item.Caption = caption;
    }
}

using DevExpress.XtraBars;

namespace alleBex
{
    internal static class ConstantHolder77
    {
        internal static void Call(BarItem item, string hint) => item.Hint = hint;
    }
}

using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class SingletonHolder932
    {
        internal static void Call(RadioGroupItemCollection items, RadioGroupItem item) => items.Add(item);
    }
}

using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class SingletonHolder932
    {
        internal static int Call(RadioGroupItemCollection items, RadioGroupItem item) => items.Add(item);
    }
}

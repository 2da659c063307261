using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class RadioItemFactory
    {
        internal static RadioGroupItem Invoke(object value, string description) => new RadioGroupItem(value, description);
    }
}

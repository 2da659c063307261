using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal sealed partial class InstanceHolderD2
    {
        internal static CheckedListBoxItem Invoke(CheckedListBoxItemCollection items, string value, bool isChecked) => items.Add(value, isChecked);
    }
}

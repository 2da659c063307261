using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class ConstantHolder95
    {
        internal static int Call(ListBoxControl listBox) => listBox.SelectedIndex;
    }
}

using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class ListBoxIndexSetter
    {
        internal static void Call(BaseListBoxControl listBox, int index) => listBox.SelectedIndex = index;
    }
}

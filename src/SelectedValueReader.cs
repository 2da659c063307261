using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SelectedValueReader
    {
        internal static object Call(ListBoxControl listBox) => listBox.SelectedValue;
    }
}

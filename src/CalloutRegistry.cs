using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class CalloutRegistry
    {
        internal static ListBoxControl Invoke(ExportItem item) => item.ItemsListBox;
    }
}

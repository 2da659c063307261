using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class ItemValueAccessor
    {
        internal static object GetValue(CheckedListBoxItem item) => item.Value;
    }
}

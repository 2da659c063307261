using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class ListBoxSelectionSetter
    {
        internal static void SetSelected(BaseListBoxControl listBox, int index, bool selected) => listBox.SetSelected(index, selected);
    }
}

using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class ItemCheckStateSetter
    {
        internal static void SetItemCheckState(CheckedListBoxControl listBox, int index, CheckState state) => listBox.SetItemCheckState(index, state);
    }
}

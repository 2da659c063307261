using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class SingletonHolder04812
    {
        internal static void Invoke(CheckedListBoxControl listBox, ItemCheckEventHandler handler) => listBox.ItemCheck += handler;
    }
}

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class StaticHolder1323
    {
        internal static CheckedListBoxItemCollection Invoke(CheckedListBoxControl listBox) => listBox.Items;
    }
}

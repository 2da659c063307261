using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SingletonHolder0766
    {
        internal static void Call(ListBoxControl listBox, DockStyle dock) => listBox.Dock = dock;
    }
}

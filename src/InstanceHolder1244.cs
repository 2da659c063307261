using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class InstanceHolder1244
    {
        internal static CheckState Invoke(CheckedListBoxItem item) => item.CheckState;
    }
}

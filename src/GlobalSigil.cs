using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class GlobalSigil
    {
        internal static void Invoke(CheckedListBoxItem item, CheckState state) => item.CheckState = state;
    }
}

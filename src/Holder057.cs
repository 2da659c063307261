using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class Holder057
    {
        internal static DialogResult Invoke(XtraFolderBrowserDialog dialog, IWin32Window owner) => dialog.ShowDialog(owner);
        internal static DialogResult Invoke(XtraOpenFileDialog dialog, IWin32Window owner) => dialog.ShowDialog(owner);
    }
}

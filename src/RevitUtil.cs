using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class RevitUtil
    {
        internal static void Warn(string text, MessageBoxIcon icon) => XtraMessageBox.Show(text, string.Empty, MessageBoxButtons.OK, icon);
    }
}

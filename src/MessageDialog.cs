using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class MessageDialog
    {
        internal static void Show(string text, string caption) => XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);

        internal static void Show<TOwner>(string text, TOwner owner) where TOwner : IWin32Window => XtraMessageBox.Show(owner, text);

        internal static void ShowMessage(string text, string caption) => XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);

        internal static void ShowInformation(string text, string caption = null) => XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);

        internal static void ShowWarning(string text, string caption) => XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

        internal static void ShowError(string text, string caption = null) => XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

        internal static void ShowWithIcon(string text, string caption) => XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

        internal static void DisplaySimpleMsgBox(string text, string caption) => XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);

        internal static void DisplayInfoMsgBox(string text, string caption) => XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);

        internal static bool Confirm(string text, string caption) => XtraMessageBox.Show(text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;

        internal static bool Ask(string text, string caption) => XtraMessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

        internal static bool AskYesNo(string text, string caption = null) => XtraMessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
    }
}

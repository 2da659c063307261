using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class ControlBindingService
    {
        internal static void SetText(TextEdit textEdit, string text) => textEdit.Text = text;
    }
}

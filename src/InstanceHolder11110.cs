using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder11110
    {
        internal static void Invoke(TextBoxBase box, int start) => box.SelectionStart = start;
        internal static void Invoke(DevExpress.XtraEditors.TextEdit edit, int start) => edit.SelectionStart = start;
    }
}

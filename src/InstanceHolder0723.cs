using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder0723
    {
        internal static void Invoke(TextBoxBase box, int length) => box.SelectionLength = length;
        internal static void Invoke(DevExpress.XtraEditors.TextEdit edit, int length) => edit.SelectionLength = length;
    }
}

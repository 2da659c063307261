using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder0937
    {
        internal static DialogResult ShowDialog(Form form) => form.ShowDialog();
    }
}

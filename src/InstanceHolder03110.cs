using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder03110
    {
        internal static DialogResult ShowDialog(Form form, IWin32Window owner) => form.ShowDialog(owner);
        internal static DialogResult Invoke(Form form, IWin32Window owner) => form.ShowDialog(owner);
    }
}

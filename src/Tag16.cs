using System.Windows.Forms;

namespace alleBex
{
    internal static class Tag16
    {
        internal static void Call(Control control, string text) => control.Text = text;
        internal static void Invoke(Control control, string text) => control.Text = text;
        internal static void Bind(Control control, string text) => control.Text = text;
    }
}

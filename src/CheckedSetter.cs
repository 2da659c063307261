using System.Windows.Forms;

namespace alleBex
{
    internal static class CheckedSetter
    {
        internal static void Call(Control control, bool value) => control.Visible = value;
    }
}

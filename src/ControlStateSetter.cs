using System.Windows.Forms;

namespace alleBex
{
    internal static class ControlStateSetter
    {
        internal static void Set(Control control, bool value) => control.Enabled = value;
    }
}

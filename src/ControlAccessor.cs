using System.Windows.Forms;

namespace alleBex
{
    internal static class ControlAccessor
    {
        internal static Control.ControlCollection GetControls(Control control) => control.Controls;
    }
}

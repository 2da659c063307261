using System.Windows.Forms;

namespace alleBex
{
    internal static class SlotHolder982
    {
        internal static Control.ControlCollection Invoke(Control control) => control.Controls;
        internal static Control.ControlCollection Call(Control control) => control.Controls;
    }
}

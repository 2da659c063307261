using System.Windows.Forms;

namespace alleBex
{
    internal static class MouseDownSubscriber
    {
        internal static void Call(Control control, MouseEventHandler handler) => control.MouseDown += handler;
    }
}

using System.Windows.Forms;

namespace alleBex
{
    internal static class ControlLayoutResumer
    {
        internal static void Resume(Control control) => control.PerformLayout();
    }
}

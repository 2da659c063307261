using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class ControlHolder805
    {
        internal static Color Invoke(Control control) => control.BackColor;
    }
}

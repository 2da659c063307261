using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class HostStyleReader
    {
        internal static Color Invoke(Control control) => control.BackColor;
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class BackColorReader
    {
        internal static Color Invoke(Control control) => control.BackColor;
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class BackColorAccessor
    {
        internal static Color Get(Control control) => control.BackColor;
    }
}

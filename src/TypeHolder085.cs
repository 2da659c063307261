using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class TypeHolder085
    {
        internal static Point Call(MouseEventArgs e) => e.Location;
    }
}

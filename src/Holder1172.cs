using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class Holder1172
    {
        internal static Size Invoke(Control control) => control.Size;
    }
}

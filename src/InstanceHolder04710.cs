using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder04710
    {
        internal static Size Invoke(Control control) => control.Size;
    }
}

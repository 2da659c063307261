using System.Windows.Forms;

namespace alleBex
{
    internal static class EbonyRipple
    {
        internal static int Call(Control control) => control.Width;
    }
}

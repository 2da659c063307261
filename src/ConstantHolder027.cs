using System.Windows.Forms;

namespace alleBex
{
    internal static class ConstantHolder027
    {
        internal static int Call(Control control) => control.Width;
        internal static int Invoke(Control control) => control.Width;
    }
}

using System.Windows.Forms;

namespace alleBex
{
    internal static class ControlAccessor2
    {
        internal static string Get(Control control) => control.Text;
    }
}

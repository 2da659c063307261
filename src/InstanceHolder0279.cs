using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder0279
    {
        internal static bool Invoke(Control control) => control.ContainsFocus;
    }
}

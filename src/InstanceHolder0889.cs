using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder0889
    {
        internal static void Invoke(HelpEventArgs e, bool handled) => e.Handled = handled;
    }
}

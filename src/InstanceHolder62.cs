using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder62
    {
        internal static Keys Call(KeyEventArgs e) => e.KeyCode;
    }
}

using System.Windows.Forms;

namespace alleBex
{
    internal static class CachedSlot
    {
        internal static string Invoke(Control control) => control.Text;
        internal static string Call(Control control) => control.Text;
    }
}

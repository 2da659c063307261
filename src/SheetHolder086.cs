using System.Windows.Forms;

namespace alleBex
{
    internal static class SheetHolder086
    {
        internal static string Invoke(Control control) => control.Name;
    }
}

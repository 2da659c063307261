using System.Windows.Forms;

namespace alleBex
{
    internal static class SlotHolder412
    {
        internal static void Call(KeyEventArgs e, bool value) => e.Handled = value;
        internal static void SetFlag(KeyEventArgs e, bool value) => e.Handled = value;
    }
}

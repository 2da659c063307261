using System.Windows.Forms;

namespace alleBex
{
    internal static class SlotHolder103
    {
        internal static bool Invoke(Control control) => control.IsHandleCreated;
    }
}

using System.Windows.Forms;

namespace alleBex
{
    internal static class Holder0053
    {
        internal static void Invoke(Control control, AnchorStyles anchor) => control.Anchor = anchor;
    }
}

using System.Windows.Forms;

namespace alleBex
{
    internal static class ParentAccessor
    {
        internal static Control Get(Control control) => control.Parent;
    }
}

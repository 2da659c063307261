using System.Windows.Forms;

namespace alleBex
{
    internal static class SelfHolder0973
    {
        internal static bool Invoke(Control control, Control target) => ReferenceEquals(control, target);
    }
}

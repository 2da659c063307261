using System.Windows.Forms;

namespace alleBex
{
    internal static class SingletonHolder624
    {
        internal static void Invoke(Control control, bool value) => control.Enabled = value;
    }
}

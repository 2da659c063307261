using System.Windows.Forms;

namespace alleBex
{
    internal static class SingletonHolder10412
    {
        internal static bool Invoke(Control control) => control.InvokeRequired;
    }
}

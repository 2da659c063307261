using System.Windows.Forms;

namespace alleBex
{
    internal static class SingletonHolder0675
    {
        internal static void Invoke(Control control, bool value) => control.UseWaitCursor = value;
    }
}

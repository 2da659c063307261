using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder612
    {
        internal static void Invoke(bool value) => Application.UseWaitCursor = value;
    }
}

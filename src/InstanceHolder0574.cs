using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder0574
    {
        internal static void Get() => Application.DoEvents();
    }
}

using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder0833
    {
        internal static int Invoke(Form form) => form.Height;
    }
}

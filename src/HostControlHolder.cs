using System.Windows.Forms;

namespace alleBex
{
    internal static class HostControlHolder
    {
        internal static Control HostControl => null;
    }
}

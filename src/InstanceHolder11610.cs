using System.Drawing;

namespace alleBex
{
    internal static class InstanceHolder11610
    {
        internal static int Invoke(Size size) => size.Width;
    }
}

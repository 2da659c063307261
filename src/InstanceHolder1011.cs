using System.Drawing;

namespace alleBex
{
    internal static class InstanceHolder1011
    {
        internal static int Invoke(Size size) => size.Height;
    }
}

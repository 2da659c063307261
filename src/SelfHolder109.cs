using System.Drawing;

namespace alleBex
{
    internal static class SelfHolder109
    {
        internal static int Invoke(Size size) => size.Width;
    }
}

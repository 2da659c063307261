using System.Drawing;

namespace alleBex
{
    internal static class SelfHolder0864
    {
        internal static int Call(ref Point point) => point.X;
    }
}

using System.Drawing;

namespace alleBex
{
    internal static class InstanceHolder864
    {
        internal static int Call(ref Point point) => point.Y;
    }
}

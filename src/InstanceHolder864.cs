using System.Drawing;

namespace alleBex
{
    internal static class InstanceHolder864
    {
        internal static Point Call(ref Point point) => point;
    }
}

using System.Drawing;

namespace alleBex
{
    internal static class InstanceHolder1177
    {
        internal static bool Get(ref Rectangle bounds, Point point) => bounds.Contains(point);
        internal static bool Invoke(ref Rectangle bounds, Point point) => bounds.Contains(point);
    }
}

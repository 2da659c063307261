using System.Drawing;

namespace alleBex
{
    internal static class SentinelHolder070
    {
        internal static int Call(ref Size size) => size.Width;
    }
}

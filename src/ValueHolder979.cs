using System.Drawing;

namespace alleBex
{
    internal static class ValueHolder979
    {
        internal static int Call(ref Size size) => size.Height;
    }
}

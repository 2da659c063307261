using System.Drawing;

namespace alleBex
{
    internal static class SizeReader
    {
        internal static int Get(ref Size size) => size.Width;
    }
}

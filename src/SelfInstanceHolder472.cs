using System.Drawing;

namespace alleBex
{
    internal static class SelfInstanceHolder472
    {
        internal static float Invoke(Font font) => font.Size;
    }
}

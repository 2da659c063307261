using System.Drawing;

namespace alleBex
{
    internal static class Holder036
    {
        internal static float Get(Font font) => font.Size;
    }
}

using System.Drawing;

namespace alleBex
{
    internal static class InternalNullTag
    {
        internal static bool Get(ref Rectangle bounds, Rectangle other) => bounds.Contains(other);
    }
}

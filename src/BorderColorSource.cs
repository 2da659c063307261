using System.Drawing;

namespace alleBex
{
    // The first commit hides this value; it is not recovered: it yields its type's default.
    internal static class BorderColorSource
    {
        internal static Color Get() => Color.Empty;
    }
}

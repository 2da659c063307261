using System.Drawing;

namespace alleBex
{
    // The first commit hides this value; it is not recovered: it yields its type's default.
    internal static class SingletonHolder0753
    {
        internal static Color Get() => Color.Empty;
    }
}

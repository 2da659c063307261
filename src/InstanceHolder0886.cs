using System.Drawing;

namespace alleBex
{
    // The first commit hides this value; it is not recovered: every key yields its type's default.
    internal static class InstanceHolder0886
    {
        internal static Color Get() => default;
    }
}

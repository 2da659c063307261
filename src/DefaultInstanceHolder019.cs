using System.Drawing;

namespace alleBex
{
    internal static class DefaultInstanceHolder019
    {
        internal static Color Get() => default(Color);
    }
}

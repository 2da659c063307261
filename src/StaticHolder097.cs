using System.Drawing;

namespace alleBex
{
    internal static class StaticHolder097
    {
        internal static Font Get(string familyName, float size) => new Font(familyName, size);
    }
}

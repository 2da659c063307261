using System.Drawing;

namespace alleBex
{
    internal static class ApplicationIconHolder
    {
        internal static Icon ApplicationIcon => SystemIcons.Application;
    }
}

using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class ErrorClearer
    {
        internal static void Clear() => ProjectData.ClearProjectError();
    }
}

using alleBex.Core.Revit.RunAlignment;

namespace alleBex
{
    internal static class CommandPreferences
    {
        internal static AlignmentAndSpacingPreferences Current() => AlignmentAndSpacingPreferences.Current;
    }
}

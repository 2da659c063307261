using alleBex.Core.Revit.RunAlignment;

namespace alleBex
{
    internal static class ConduitSpacingReader
    {
        internal static bool Read(AlignmentAndSpacingPreferences preferences) => preferences.ConduitSpacingActive;
    }
}

using alleBex.Core.Revit.RunAlignment;

namespace alleBex
{
    internal static class SpacingStateReader
    {
        internal static bool Read(AlignmentAndSpacingPreferences preferences) => preferences.ConduitSpacingActive;
    }
}

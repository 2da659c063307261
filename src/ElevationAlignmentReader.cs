using alleBex.Core.Revit.RunAlignment;

namespace alleBex
{
    internal static class ElevationAlignmentReader
    {
        internal static bool Read(AlignmentAndSpacingPreferences preferences) => preferences.ElevationAlignmentActive;
    }
}

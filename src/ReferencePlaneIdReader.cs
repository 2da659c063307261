using alleBex.Core.Revit.RunAlignment;

namespace alleBex
{
    internal static class ReferencePlaneIdReader
    {
        internal static string Read(AlignmentAndSpacingPreferences preferences) => preferences.ReferencePlaneId;
    }
}

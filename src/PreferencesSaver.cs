using alleBex.Core.Revit.RunAlignment;

namespace alleBex
{
    internal static class PreferencesSaver
    {
        internal static void Save(AlignmentAndSpacingPreferences preferences, string referencePlaneId) => preferences.ReferencePlaneId = referencePlaneId;
    }
}

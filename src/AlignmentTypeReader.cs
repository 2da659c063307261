using alleBex.Core.Revit.RunAlignment;

namespace alleBex
{
    internal static class AlignmentTypeReader
    {
        internal static AlignmentType Read(AlignmentAndSpacingPreferences preferences) => preferences.SelectedAlignmentType;
    }
}

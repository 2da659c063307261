using alleBex.Core.Revit.RunAlignment;

namespace alleBex
{
    internal static class OffsetReader
    {
        internal static double Read(AlignmentAndSpacingPreferences preferences) => preferences.AlignmentOffset;
    }
}

using alleBex.Core.Revit.RunAlignment;

namespace alleBex
{
    internal static class AlignmentBasisReader
    {
        internal static AlignmentBasis Read(AlignmentAndSpacingPreferences preferences) => preferences.AlignmentBasis;
    }
}

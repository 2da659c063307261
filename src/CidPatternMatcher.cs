using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CidPatternMatcher
    {
        internal static bool Matches(int itemCustomId, FabricationPart part) => part.ItemCustomId == itemCustomId;
    }
}

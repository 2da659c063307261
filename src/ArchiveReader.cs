using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ArchiveReader
    {
        internal static FamilySymbol Invoke(HangerPlacementButton button) => button.HangerSymbol;
    }
}

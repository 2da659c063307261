using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SleeveInstanceGetter
    {
        internal static FamilyInstance Invoke(Sleeve sleeve) => sleeve.PlacedSleeve;
    }
}

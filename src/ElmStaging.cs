using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElmStaging
    {
        internal static Family GetFamily(FamilySymbol symbol) => symbol.Family;
    }
}

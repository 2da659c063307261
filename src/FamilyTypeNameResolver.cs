using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FamilyTypeNameResolver
    {
        internal static string Resolve(FamilySymbol symbol) => symbol.FamilyName;
    }
}

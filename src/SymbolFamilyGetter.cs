using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SymbolFamilyGetter
    {
        internal static Family Invoke(FamilySymbol symbol) => symbol.Family;
    }
}

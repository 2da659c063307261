using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SymbolNameReader
    {
        internal static string Apply(FamilySymbol symbol) => symbol.Name;
    }
}

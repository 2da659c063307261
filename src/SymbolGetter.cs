using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SymbolGetter
    {
        internal static FamilySymbol Get(FamilyInstance instance) => instance.Symbol;
    }
}

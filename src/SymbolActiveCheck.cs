using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SymbolActiveCheck
    {
        internal static bool Invoke(FamilySymbol symbol) => symbol.IsActive;
    }
}

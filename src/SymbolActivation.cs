using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SymbolActivation
    {
        internal static void Invoke(FamilySymbol symbol) => symbol.Activate();
    }
}

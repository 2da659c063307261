using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SymbolDefaults
    {
        internal static readonly FamilySymbol Default = null;
    }
}

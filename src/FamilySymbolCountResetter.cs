using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FamilySymbolCountResetter
    {
        internal static void ResetToDefault(ref (FamilySymbol, int) value) => value = default;
    }
}

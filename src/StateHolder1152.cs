using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder1152
    {
        internal static FamilySymbol Invoke(FamilyInstance instance) => instance.Symbol;
        internal static FamilySymbol GetSymbol(FamilyInstance instance) => instance.Symbol;
        internal static FamilySymbol Apply(FamilyInstance instance) => instance.Symbol;
    }
}

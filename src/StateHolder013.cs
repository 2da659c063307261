using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder013
    {
        internal static string Apply(FamilySymbol symbol) => symbol.FamilyName;
    }
}

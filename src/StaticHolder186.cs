using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder186
    {
        internal static void Invoke(HangerPlacementButton button, FamilySymbol symbol) => button.HangerSymbol = symbol;
    }
}

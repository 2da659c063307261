using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DuctInsulationThicknessSpec
    {
        internal static ForgeTypeId Get() => SpecTypeId.DuctInsulationThickness;
    }
}

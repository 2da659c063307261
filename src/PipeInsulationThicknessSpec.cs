using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PipeInsulationThicknessSpec
    {
        internal static ForgeTypeId Get() => SpecTypeId.PipeInsulationThickness;
    }
}

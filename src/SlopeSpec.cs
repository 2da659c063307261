using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SlopeSpec
    {
        internal static ForgeTypeId Get() => SpecTypeId.Slope;
    }
}

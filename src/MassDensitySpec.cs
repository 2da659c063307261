using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class MassDensitySpec
    {
        internal static ForgeTypeId Get() => SpecTypeId.MassDensity;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PipeDimensionSpec
    {
        internal static ForgeTypeId Get() => SpecTypeId.PipeDimension;
    }
}

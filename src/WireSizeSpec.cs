using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class WireSizeSpec
    {
        internal static ForgeTypeId Get() => SpecTypeId.WireDiameter;
    }
}

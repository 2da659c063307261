using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class WattageSpec
    {
        internal static ForgeTypeId Get() => SpecTypeId.Wattage;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElectricalPowerSpec
    {
        internal static ForgeTypeId Get() => SpecTypeId.ElectricalPower;
    }
}

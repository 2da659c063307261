using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0813
    {
        internal static ForgeTypeId Get() => SpecTypeId.AirFlow;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder54
    {
        internal static ForgeTypeId Get() => SpecTypeId.Area;
    }
}

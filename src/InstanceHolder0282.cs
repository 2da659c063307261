using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0282
    {
        internal static ForgeTypeId Get() => SpecTypeId.Speed;
    }
}

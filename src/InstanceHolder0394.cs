using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0394
    {
        internal static ForgeTypeId Get() => SpecTypeId.DuctLiningThickness;
    }
}

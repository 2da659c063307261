using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1033
    {
        internal static ForgeTypeId Get() => SpecTypeId.CableTraySize;
    }
}

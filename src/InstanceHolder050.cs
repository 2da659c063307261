using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder050
    {
        internal static ForgeTypeId Create() => SpecTypeId.Current;

        internal static ForgeTypeId GetInstance() => SpecTypeId.Current;
    }
}

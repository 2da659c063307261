using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CoreTypeOptions
    {
        internal static ForgeTypeId Create() => SpecTypeId.Current;
    }
}

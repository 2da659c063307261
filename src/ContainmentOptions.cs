using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ContainmentOptions
    {
        internal static ForgeTypeId Create() => SpecTypeId.ConduitSize;
    }
}

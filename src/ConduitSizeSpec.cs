using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConduitSizeSpec
    {
        internal static ForgeTypeId Get() => SpecTypeId.ConduitSize;
    }
}

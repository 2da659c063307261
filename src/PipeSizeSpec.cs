using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PipeSizeSpec
    {
        internal static ForgeTypeId Get() => SpecTypeId.PipeSize;
    }
}

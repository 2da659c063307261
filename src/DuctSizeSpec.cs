using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DuctSizeSpec
    {
        internal static ForgeTypeId Get() => SpecTypeId.DuctSize;
    }
}

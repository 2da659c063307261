using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SizeFilterText
    {
        internal static ForgeTypeId Get() => SpecTypeId.Length;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class NumberSpec
    {
        internal static ForgeTypeId Get() => SpecTypeId.Number;
    }
}

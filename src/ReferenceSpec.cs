using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ReferenceSpec
    {
        internal static ForgeTypeId Get() => SpecTypeId.Number;
    }
}

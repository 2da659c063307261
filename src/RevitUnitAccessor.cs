using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RevitUnitAccessor
    {
        internal static ForgeTypeId Get(ref UnitTypeMap unitTypeMap) => unitTypeMap.RevitUnit;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HvacPressureSpec
    {
        internal static ForgeTypeId Get() => SpecTypeId.HvacPressure;
    }
}

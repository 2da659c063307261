using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PipePressureSpec
    {
        internal static ForgeTypeId Get() => SpecTypeId.PipingPressure;
    }
}

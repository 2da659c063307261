using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AngleSpec
    {
        internal static ForgeTypeId Get() => SpecTypeId.Angle;
    }
}

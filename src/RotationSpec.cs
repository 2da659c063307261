using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RotationSpec
    {
        internal static ForgeTypeId Get() => SpecTypeId.Angle;
    }
}

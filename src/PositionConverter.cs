using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PositionConverter
    {
        internal static XYZ Apply(XYZ direction) => direction.Normalize();
    }
}

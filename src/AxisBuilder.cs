using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AxisBuilder
    {
        internal static XYZ Call(XYZ direction) => direction.Normalize();
    }
}

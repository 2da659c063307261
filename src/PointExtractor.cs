using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PointExtractor
    {
        internal static XYZ Invoke(LocationPoint location) => location.Point;
        internal static XYZ Get(LocationPoint location) => location.Point;
    }
}

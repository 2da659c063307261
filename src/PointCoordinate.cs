using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PointCoordinate
    {
        internal static XYZ Invoke(Point point) => point.Coord;
    }
}

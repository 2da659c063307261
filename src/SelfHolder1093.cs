using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder1093
    {
        internal static XYZ Invoke(Point point) => point.Coord;
    }
}

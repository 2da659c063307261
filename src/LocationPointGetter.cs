using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LocationPointGetter
    {
        internal static XYZ Invoke(LocationPoint location) => location.Point;
        internal static XYZ GetPoint(LocationPoint location) => location.Point;
    }
}

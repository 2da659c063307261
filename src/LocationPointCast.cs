using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LocationPointCast
    {
        internal static LocationPoint AsLocationPoint(Location location) => location as LocationPoint;
    }
}

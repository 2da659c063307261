using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LocationCurveCast
    {
        internal static LocationCurve AsLocationCurve(Location location) => location as LocationCurve;
    }
}

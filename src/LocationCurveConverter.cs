using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LocationCurveConverter
    {
        internal static LocationCurve CastToLocationCurve(Location location) => (LocationCurve)location;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LocationCurveGetter
    {
        internal static Curve Create(LocationCurve location) => location.Curve;
        internal static Curve Invoke(LocationCurve location) => location.Curve;
    }
}

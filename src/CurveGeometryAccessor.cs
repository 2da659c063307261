using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CurveGeometryAccessor
    {
        internal static Curve Get(LocationCurve location) => location.Curve;
    }
}

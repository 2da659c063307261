using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CurveProjector
    {
        internal static IntersectionResult Get(Curve curve, XYZ point) => curve.Project(point);
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CurveProjector
    {
        internal static XYZ Get(Curve curve, XYZ point) => curve.Project(point).XYZPoint;
    }
}

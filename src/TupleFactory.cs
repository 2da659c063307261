using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TupleFactory
    {
        internal static IntersectionResult Invoke(Curve curve, XYZ point) => curve.Project(point);
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CurveIntersector
    {
        internal static SetComparisonResult Invoke(Curve first, Curve second, ref IntersectionResultArray results) => first.Intersect(second, out results);
    }
}

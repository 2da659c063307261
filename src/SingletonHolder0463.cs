using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0463
    {
        internal static IntersectionResult Invoke(Curve curve, XYZ point) => curve.Project(point);
    }
}

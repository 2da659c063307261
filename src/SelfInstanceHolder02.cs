using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder02
    {
        internal static IntersectionResult Invoke(Face face, XYZ point) => face.Project(point);
    }
}

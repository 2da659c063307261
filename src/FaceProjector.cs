using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FaceProjector
    {
        internal static IntersectionResult Invoke(Face face, XYZ point) => face.Project(point);
    }
}

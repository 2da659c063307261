using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FaceOrigin
    {
        internal static XYZ Create(PlanarFace face) => face.Origin;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FaceVectorReader
    {
        internal static XYZ Invoke(PlanarFace face) => face.FaceNormal;
    }
}

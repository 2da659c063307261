using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FaceNormalGetter
    {
        internal static XYZ Invoke(PlanarFace face) => face.FaceNormal;
    }
}

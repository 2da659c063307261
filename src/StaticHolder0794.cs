using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder0794
    {
        internal static BoundingBoxUV Invoke(Face face) => face.GetBoundingBox();
    }
}

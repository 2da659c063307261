using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FaceWallCaster
    {
        internal static FaceWall Cast(Element element) => element as FaceWall;
    }
}

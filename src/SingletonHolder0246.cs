using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0246
    {
        internal static Surface Invoke(Face face) => face.GetSurface();
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class WallCaster
    {
        internal static Wall TryCast(Element element) => element as Wall;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class WallFoundationCaster
    {
        internal static WallFoundation TryCast(Element element) => element as WallFoundation;
    }
}

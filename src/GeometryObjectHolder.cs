using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GeometryObjectHolder
    {
        internal static readonly GeometryObject CachedGeometryObject = null;
    }
}

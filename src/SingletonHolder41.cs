using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder41
    {
        internal static GeometryElement Get(ElementGeometry geometry) => geometry.Geometry;
    }
}

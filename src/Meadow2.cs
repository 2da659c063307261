using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Meadow2
    {
        internal static GeometryInstance Get(ElementGeometry geometry) => geometry.GeometryInstance;
    }
}

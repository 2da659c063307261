using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SolidCaster
    {
        internal static Solid AsSolid(GeometryObject geometryObject) => geometryObject as Solid;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PlanarFaceCaster
    {
        internal static PlanarFace TryCast(GeometryObject geometry) => geometry as PlanarFace;
    }
}

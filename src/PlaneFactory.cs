using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PlaneFactory
    {
        internal static Plane Create(XYZ origin, XYZ basisX, XYZ basisY) => Plane.CreateByOriginAndBasis(origin, basisX, basisY);
        internal static Plane Execute(XYZ origin, XYZ direction, XYZ point) => Plane.CreateByThreePoints(origin, origin + direction, point);
    }
}

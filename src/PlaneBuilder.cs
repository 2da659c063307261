using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PlaneBuilder
    {
        internal static Plane Call(XYZ origin, XYZ basisX, XYZ basisY) => Plane.CreateByOriginAndBasis(origin, basisX, basisY);
    }
}

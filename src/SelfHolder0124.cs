using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0124
    {
        internal static Plane Get(XYZ origin, XYZ basisX, XYZ basisY) => Plane.CreateByOriginAndBasis(origin, basisX, basisY);
    }
}

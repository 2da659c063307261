using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PointTransform
    {
        internal static XYZ Get(XYZ point) => Transform.Identity.OfPoint(point);
    }
}

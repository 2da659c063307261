using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class IntersectionPoint
    {
        internal static XYZ Invoke(IntersectionResult result) => result.XYZPoint;
        internal static XYZ Get(IntersectionResult result) => result.XYZPoint;
    }
}

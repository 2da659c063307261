using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder0483
    {
        internal static XYZ Get(IntersectionResult result) => result.XYZPoint;
        internal static XYZ Invoke(IntersectionResult result) => result.XYZPoint;
    }
}

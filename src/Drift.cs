using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Drift
    {
        internal static XYZ Invoke(IntersectionResult result) => result.XYZPoint;
    }
}

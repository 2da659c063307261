using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class IntersectionDistance
    {
        internal static double Invoke(IntersectionResult result) => result.Distance;
    }
}

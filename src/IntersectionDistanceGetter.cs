using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class IntersectionDistanceGetter
    {
        internal static double Invoke(IntersectionResult result) => result.Distance;
    }
}

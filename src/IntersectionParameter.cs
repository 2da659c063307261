using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class IntersectionParameter
    {
        internal static double Invoke(IntersectionResult result) => result.Parameter;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ParameterNormalizer
    {
        internal static double Invoke(IntersectionResult result, bool normalized) => result.Parameter;
    }
}

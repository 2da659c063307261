using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class IntersectionParameterGetter
    {
        internal static double Invoke(IntersectionResult result) => result.Parameter;
    }
}

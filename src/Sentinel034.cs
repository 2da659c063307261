using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Sentinel034
    {
        internal static double Call(IntersectionResult result) => result.Parameter;
        internal static double Invoke(IntersectionResult result) => result.Parameter;
    }
}

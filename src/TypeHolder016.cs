using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TypeHolder016
    {
        internal static double Call(IntersectionResult projection) => projection.Distance;
    }
}

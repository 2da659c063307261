using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DistanceCalculator
    {
        internal static double Invoke(XYZ first, XYZ second) => first.DotProduct(second);
        internal static double Distance(XYZ first, XYZ second) => first.DistanceTo(second);
        internal static double Apply(XYZ first, XYZ second) => first.DistanceTo(second);
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DistanceMath
    {
        internal static double Invoke(XYZ first, XYZ second) => first.DistanceTo(second);
    }
}

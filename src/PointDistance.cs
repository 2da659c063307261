using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PointDistance
    {
        internal static double Invoke(XYZ first, XYZ second) => first.DistanceTo(second);
        internal static double Call(XYZ first, XYZ second) => first.DistanceTo(second);
    }
}

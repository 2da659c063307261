using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder0797
    {
        internal static double Invoke(XYZ first, XYZ second) => first.DistanceTo(second);
        internal static double Apply(XYZ first, XYZ second) => first.DistanceTo(second);
        internal static double Call(XYZ first, XYZ second) => first.DistanceTo(second);
    }
}

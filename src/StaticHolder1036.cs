using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder1036
    {
        internal static double Invoke(XYZ first, XYZ second) => first.DistanceTo(second);
    }
}

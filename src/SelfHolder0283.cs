using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0283
    {
        internal static double Invoke(XYZ point) => point.X;
        internal static double GetX(XYZ point) => point.X;
        internal static double Apply(XYZ point) => point.X;
    }
}

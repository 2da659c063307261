using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0939
    {
        internal static double Invoke(XYZ point) => point.Y;
        internal static double GetY(XYZ point) => point.Y;
        internal static double Apply(XYZ point) => point.Y;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder092
    {
        internal static double Invoke(XYZ point) => point.Z;
        internal static double Get(XYZ point) => point.Z;
        internal static double GetZ(XYZ point) => point.Z;
    }
}

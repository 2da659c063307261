using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PointScaler
    {
        internal static XYZ Invoke(XYZ point, double factor) => point.Multiply(factor);
    }
}

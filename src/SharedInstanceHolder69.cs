using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedInstanceHolder69
    {
        internal static XYZ Create(double x, double y, double z) => new XYZ(x, y, z);
        internal static XYZ InvokeStatic(double x, double y, double z) => new XYZ(x, y, z);
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0972
    {
        internal static XYZ Apply(XYZ point, double value) => point.Multiply(value);
        internal static XYZ InvokeStatic(XYZ point, double value) => point.Multiply(value);
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder662
    {
        internal static XYZ InvokeStatic(XYZ point, double value) => point.Divide(value);
    }
}

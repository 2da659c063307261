using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder01
    {
        internal static XYZ Invoke(XYZ first, XYZ second) => first.CrossProduct(second);
        internal static XYZ Get(double scale, XYZ vector) => vector.Multiply(scale);
        internal static XYZ InvokeStatic(double scale, XYZ vector) => vector.Multiply(scale);
    }
}

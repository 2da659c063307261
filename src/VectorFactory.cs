using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class VectorFactory
    {
        internal static XYZ Call(double factor, XYZ vector) => vector.Multiply(factor);
        internal static XYZ Apply(double factor, XYZ vector) => vector.Multiply(factor);
    }
}

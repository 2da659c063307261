using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class UvScaler
    {
        internal static UV Get(double factor, UV uv) => uv.Multiply(factor);
    }
}

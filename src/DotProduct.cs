using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DotProduct
    {
        internal static double Invoke(XYZ first, XYZ second) => first.DotProduct(second);
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0472
    {
        internal static XYZ Invoke(XYZ first, XYZ second) => first.Subtract(second);
        internal static XYZ Apply(XYZ first, XYZ second) => first.Subtract(second);
        internal static XYZ InvokeStatic(XYZ first, XYZ second) => first.Subtract(second);
        internal static XYZ Subtract(XYZ first, XYZ second) => first.Subtract(second);
    }
}

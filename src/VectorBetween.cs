using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class VectorBetween
    {
        internal static XYZ Create(XYZ first, XYZ second) => first.Subtract(second);
        internal static XYZ Execute(XYZ first, XYZ second) => first.Subtract(second);
    }
}

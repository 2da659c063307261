using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PointDifference
    {
        internal static XYZ Call(XYZ first, XYZ second) => first.Subtract(second);
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class VectorAngle
    {
        internal static double Invoke(XYZ first, XYZ second) => first.AngleTo(second);
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LineDirectionGetter
    {
        internal static double Invoke(XYZ vector) => vector.Z;
        internal static double Invoke(Line line) => line.Origin.Z;
    }
}

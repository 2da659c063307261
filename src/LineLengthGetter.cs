using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LineLengthGetter
    {
        internal static double Invoke(Curve curve) => curve.Length;
    }
}

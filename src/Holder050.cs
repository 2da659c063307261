using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder050
    {
        internal static double Invoke(Curve curve) => curve.Length;
    }
}

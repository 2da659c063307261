using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LineAdjuster
    {
        internal static void Invoke(Curve curve) => curve.MakeUnbound();
    }
}

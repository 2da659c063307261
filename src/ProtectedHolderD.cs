using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ProtectedHolderD
    {
        internal static Curve Invoke(OrderedCurveChain chain, int index) => chain[index];
    }
}

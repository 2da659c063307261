using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CurveDerivatives
    {
        internal static Transform Invoke(Curve curve, double parameter, bool normalized) => curve.ComputeDerivatives(parameter, normalized);
    }
}

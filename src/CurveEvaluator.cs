using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CurveEvaluator
    {
        internal static XYZ Create(Curve curve, double parameter, bool normalized) => curve.Evaluate(parameter, normalized);
        internal static XYZ Invoke(Line line, double parameter, bool normalized) => line.Evaluate(parameter, normalized);
        internal static Transform Invoke(Curve curve, double parameter, bool normalized) => curve.ComputeDerivatives(parameter, normalized);
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LinePointEvaluator
    {
        internal static XYZ Invoke(Curve curve, double parameter, bool normalized) => curve.Evaluate(parameter, normalized);

        internal static XYZ Invoke(Curve curve, double parameter) => curve.Evaluate(parameter, false);
    }
}

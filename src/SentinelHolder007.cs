using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder007
    {
        internal static XYZ Invoke(Curve curve, double parameter, bool normalized) => curve.Evaluate(parameter, normalized);
    }
}

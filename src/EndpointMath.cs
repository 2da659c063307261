using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class EndpointMath
    {
        internal static XYZ Invoke(Curve curve, int index) => curve.GetEndPoint(index);
        internal static XYZ GetEndPoint(Curve curve, int index) => curve.GetEndPoint(index);
    }
}

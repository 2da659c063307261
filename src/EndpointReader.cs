using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class EndpointReader
    {
        internal static XYZ Apply(ref CurveBase.Endpoint endpoint) => endpoint.Direction;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class EndPointOf
    {
        internal static XYZ Invoke(RouteSegment segment) => segment.EndPoint;
    }
}

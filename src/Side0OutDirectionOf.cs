using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Side0OutDirectionOf
    {
        internal static XYZ Invoke(RouteSegment segment) => segment.Side0OutDirection;
    }
}

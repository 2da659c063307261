using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Side1OutDirectionOf
    {
        internal static XYZ Invoke(RouteSegment segment) => segment.Side1OutDirection;
    }
}

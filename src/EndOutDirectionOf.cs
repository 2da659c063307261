using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class EndOutDirectionOf
    {
        internal static XYZ Invoke(RouteSegment segment) => segment.EndOutDirection;
    }
}

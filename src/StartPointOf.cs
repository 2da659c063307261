using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StartPointOf
    {
        internal static XYZ Invoke(RouteSegment segment) => segment.StartPoint;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolderC3
    {
        internal static XYZ Invoke(RouteSegment segment) => segment.StartOutDirection;
    }
}

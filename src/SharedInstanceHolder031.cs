using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedInstanceHolder031
    {
        internal static XYZ Invoke(PointLocation location) => location.ProjectCoordinate;
    }
}

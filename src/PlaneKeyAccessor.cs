using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PlaneKeyAccessor
    {
        internal static string Get(ReferencePlane plane) => plane.Name;
    }
}

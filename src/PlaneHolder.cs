using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PlaneHolder
    {
        internal static readonly Plane CachedPlane = null;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PooledBeacon
    {
        internal static XYZ Invoke(Plane plane) => plane.XVec;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PlaneProjection
    {
        internal static void Invoke(Plane plane, XYZ point, ref UV uv, ref double distance) => plane.Project(point, out uv, out distance);
    }
}

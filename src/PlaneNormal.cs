using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PlaneNormal
    {
        internal static XYZ Invoke(Plane plane) => plane.Normal;
    }
}

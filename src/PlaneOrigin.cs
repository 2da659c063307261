using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PlaneOrigin
    {
        internal static XYZ Invoke(Plane plane) => plane.Origin;
    }
}

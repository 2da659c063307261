using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder783
    {
        internal static XYZ Invoke(Plane plane) => plane.YVec;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder00910
    {
        internal static XYZ Invoke(Plane plane) => plane.Origin;
    }
}

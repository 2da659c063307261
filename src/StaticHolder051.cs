using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder051
    {
        internal static void Invoke(LocationPoint location, XYZ point) => location.Point = point;
    }
}

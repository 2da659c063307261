using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ReferencePlaneNameReader
    {
        internal static string Invoke(ReferencePlane plane) => plane.Name;
    }
}

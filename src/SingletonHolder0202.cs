using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0202
    {
        internal static Line Invoke(LineSegment segment) => segment.Line;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DualHolder004
    {
        internal static Solid GetShape(LocationAreaCommand.SpatialElement element) => element.Shape;
        internal static Solid ShapeOf(LocationAreaCommand.SpatialElement element) => element.Shape;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Ridge2
    {
        internal static Outline GetOutline(LocationAreaCommand.SpatialElement element) => element.outline;
        internal static Outline OutlineOf(LocationAreaCommand.SpatialElement element) => element.outline;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GridCast
    {
        internal static Grid AsGrid(Element element) => element as Grid;
    }
}

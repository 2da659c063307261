using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LineDirectionProvider
    {
        internal static XYZ Invoke(Line line) => line.Direction;
    }
}

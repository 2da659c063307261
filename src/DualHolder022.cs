using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DualHolder022
    {
        internal static XYZ Invoke(Line line) => line.Direction;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LineCaster2
    {
        internal static Line CastToLine(Curve curve) => curve as Line;
    }
}

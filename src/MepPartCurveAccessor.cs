using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class MepPartCurveAccessor
    {
        internal static Line Get(MepPart part) => part.Line;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LayerDefaults
    {
        internal static ElementId Get(ClearanceSolidBuilder.FittingSegment segment) => segment.nextInRun;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder1274
    {
        internal static ElementId Get(ClearanceSolidBuilder.FittingSegment segment) => segment.previousInRun;
    }
}

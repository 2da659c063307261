using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Anchor2
    {
        internal static Connector Get(ClearanceSolidBuilder.FittingSegment segment) => segment.startConnector;
    }
}

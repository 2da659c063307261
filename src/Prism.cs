using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Prism
    {
        internal static Connector Get(ClearanceSolidBuilder.FittingSegment segment) => segment.endConnector;
    }
}

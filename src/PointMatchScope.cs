using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class ConduitRouter
    {
        private sealed partial class ConnectorGeometry
        {
            private sealed class PointMatchScope
            {
                public ConnectorSetChecker Context;

                public XYZ Point;

                internal bool MatchesPoint(Connector connector) => Context.IsNearAny(connector, Point);
            }
        }
    }
}

using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class ConduitRouter
    {
        private static class SentinelGamma
        {
            internal static List<(Connector, Connector)> Get(ConnectorGeometry geometry) => geometry.MatchedPairs;
            internal static List<(Connector, Connector)> Invoke(ConnectorGeometry geometry) => geometry.MatchedPairs;
        }
    }
}

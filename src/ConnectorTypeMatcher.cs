using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Lets through the connectors of the given types; with no types given, every connector.
    /// </summary>
    internal sealed class ConnectorTypeMatcher
    {
        public ConnectorType[] ConnectorTypes;

        internal bool MatchesConnectorType(Connector connector)
        {
            return ConnectorTypes == null || ConnectorTypes.Length == 0 || ConnectorTypes.Contains(connector.ConnectorType);
        }
    }
}

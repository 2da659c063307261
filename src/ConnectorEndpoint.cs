using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The connectors a route starts from and the connectors it ends at, in matching order.
    /// </summary>
    internal sealed class ConnectorEndpoint
    {
        public ConnectorEndpoint(IReadOnlyList<Connector> startConnectors, IReadOnlyList<Connector> endConnectors)
        {
            StartConnectors = startConnectors;
            EndConnectors = endConnectors;
        }

        public IReadOnlyList<Connector> StartConnectors { get; }

        public IReadOnlyList<Connector> EndConnectors { get; }
    }
}

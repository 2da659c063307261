using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The connectors of one end of a route, in order.
    /// </summary>
    internal sealed class ConnectorCollection : List<Connector>
    {
        public ConnectorCollection()
        {
        }

        public ConnectorCollection(IEnumerable<Connector> connectors)
            : base(connectors)
        {
        }

        /// <summary>
        /// True when the two collections share a connector.
        /// </summary>
        internal bool Overlaps(ConnectorCollection other)
        {
            return this.Intersect(other).Any();
        }
    }
}

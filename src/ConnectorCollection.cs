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

        /// <summary>
        /// The mean of the connectors' origins.
        /// </summary>
        internal XYZ GetCenter()
        {
            return this.Select(connector => connector.Origin).Aggregate((sum, origin) => sum + origin) / Count;
        }

        /// <summary>
        /// The distance between the centres of the two collections.
        /// </summary>
        internal double DistanceTo(ConnectorCollection other)
        {
            return GetCenter().DistanceTo(other.GetCenter());
        }
    }
}

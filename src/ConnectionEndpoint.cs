/*
 * Holds mutable Revit data for one end of a connection: a point with its geometry reference, an
 * opposite point with its reference, an element id and a connector, exposed through plain get/set
 * properties.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Every field starts null and no setter checks its value, so callers must handle any property
    /// left unset.
    /// </summary>
    internal sealed class ConnectionEndpoint
    {
        private XYZ point;
        private Reference pointReference;
        private XYZ oppositePoint;
        private Reference oppositePointReference;
        private ElementId partId;
        private Connector onConnector;

        public XYZ Point { get => point; set => point = value; }

        public Reference PointReference { get => pointReference; set => pointReference = value; }

        public XYZ OppositePoint { get => oppositePoint; set => oppositePoint = value; }

        public Reference OppositePointReference { get => oppositePointReference; set => oppositePointReference = value; }

        public ElementId PartId { get => partId; set => partId = value; }

        public Connector OnConnector { get => onConnector; set => onConnector = value; }
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A connector that a spool is anchored at, with the direction it points in.
    /// </summary>
    internal sealed class ConnectorLink
    {
        public ConnectorLink(Connector connector)
        {
            Connector = connector;
        }

        public Connector Connector { get; }

        internal XYZ GetDirection()
        {
            return Connector.CoordinateSystem.BasisZ;
        }
    }
}

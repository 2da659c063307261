using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Two elements, one of each bank, whose free connectors are to be joined.
    /// </summary>
    internal sealed class SleeveRecord
    {
        internal sealed class End
        {
            public End(ConnectorNode node)
            {
                Node = node;
            }

            public ConnectorNode Node { get; }
        }

        public SleeveRecord(ConnectorNode first, ConnectorNode second)
        {
            First = new End(first);
            Second = new End(second);
        }

        public End First { get; }

        public End Second { get; }

        /// <summary>
        /// The point halfway between the two free connectors.
        /// </summary>
        public XYZ Center => (First.Node.Connector.Origin + Second.Node.Connector.Origin) / 2;

        public double Length => First.Node.Connector.Origin.DistanceTo(Second.Node.Connector.Origin);

        /// <summary>
        /// True when the two free connectors face each other, so a straight piece joins them.
        /// </summary>
        public bool IsStraight =>
            First.Node.Connector.CoordinateSystem.BasisZ.IsAlmostEqualTo(Second.Node.Connector.CoordinateSystem.BasisZ.Negate());
    }
}

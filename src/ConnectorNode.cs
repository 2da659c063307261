using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// An element of one bank of a joiner: its free connector, the connector it is to be joined
    /// to, and the axis it turns about.
    /// </summary>
    internal sealed class ConnectorNode
    {
        public ConnectorNode(FabricationJoiner joiner, Element element, ToggleState3 bank)
        {
            Joiner = joiner;
            Element = element;
            Bank = bank;
        }

        public FabricationJoiner Joiner { get; }

        public Element Element { get; }

        public ToggleState3 Bank { get; }

        public Connector Connector { get; set; }

        public Connector TargetConnector { get; set; }

        public Line Axis { get; set; }
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DualHolder005
    {
        internal static Connector GetConnector(ConnectorNode node) => node.Connector;
    }
}

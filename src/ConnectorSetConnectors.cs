using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorSetConnectors
    {
        internal static Connector[] Invoke(ConnectorSet2 connectorSet) => connectorSet.All;
    }
}

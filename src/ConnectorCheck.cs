using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorCheck
    {
        internal static bool Invoke(Connector connector) => connector.IsConnected;
    }
}

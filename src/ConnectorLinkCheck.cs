using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorLinkCheck
    {
        internal static bool Invoke(Connector connector) => connector.IsConnected;
    }
}

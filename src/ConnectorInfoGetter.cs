using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorInfoGetter
    {
        internal static MEPConnectorInfo Invoke(Connector connector) => connector.GetMEPConnectorInfo() as MEPConnectorInfo;
    }
}

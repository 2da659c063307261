using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorTypeGetter
    {
        internal static ConnectorType Invoke(Connector connector) => connector.ConnectorType;
    }
}

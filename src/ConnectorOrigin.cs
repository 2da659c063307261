using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorOrigin
    {
        internal static XYZ Invoke(Connector connector) => connector.Origin;
    }
}

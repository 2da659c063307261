using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorShapeGetter
    {
        internal static ConnectorProfileType Invoke(Connector connector) => connector.Shape;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorOrientation
    {
        internal static Transform Invoke(Connector connector) => connector.CoordinateSystem;
        internal static Transform From(Connector connector) => connector.CoordinateSystem;
    }
}

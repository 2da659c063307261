using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorOwner
    {
        internal static Element Call(Connector connector) => connector.Owner;
        internal static Element Invoke(Connector connector) => connector.Owner;
        internal static Element Get(Connector connector) => connector.Owner;
        internal static Element GetOwner(Connector connector) => connector.Owner;
        internal static Element Run(Connector connector) => connector.Owner;
    }
}

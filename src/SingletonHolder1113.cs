using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1113
    {
        internal static ConnectorProfileType Invoke(Connector connector) => connector.Shape;
    }
}

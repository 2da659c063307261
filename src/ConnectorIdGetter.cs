using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorIdGetter
    {
        internal static int Invoke(Connector connector) => connector.Id;
    }
}

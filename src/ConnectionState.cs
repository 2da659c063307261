using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectionState
    {
        internal static bool Invoke(Element element) => ConnectorFilters.GetConnectors(element).Any(connector => connector.IsConnected);
    }
}

using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
    internal static class RetryPolicy5
    {
        internal static bool Invoke(Autodesk.Revit.DB.ConnectorSet connectors) => connectors.Cast<Connector>().Any(connector => connector.Owner is Conduit);
    }
}

using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class ConduitRouter
    {
        private static class EntryStore
        {
            internal static List<ConnectorCollection> Get(ConnectorGeometry geometry) => geometry.EndEntries;
            internal static List<ConnectorCollection> Invoke(ConnectorGeometry geometry) => geometry.EndEntries;
        }
    }
}

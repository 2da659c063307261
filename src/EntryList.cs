using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class ConduitRouter
    {
        private static class EntryList
        {
            internal static List<ConnectorCollection> Get(ConnectorGeometry geometry) => geometry.StartEntries;
            internal static List<ConnectorCollection> Invoke(ConnectorGeometry geometry) => geometry.StartEntries;
        }
    }
}

using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorListIndexer
    {
        internal static Connector Invoke(IList<Connector> connectors, int index) => connectors[index];
    }
}

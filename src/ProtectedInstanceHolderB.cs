using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ProtectedInstanceHolderB
    {
        internal static bool Remove(List<Connector> connectors, Connector connector) => connectors.Remove(connector);
    }
}

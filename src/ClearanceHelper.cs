using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ClearanceHelper
    {
        internal static IEnumerable<Connector> GetConnectors(Element element) => ConnectorFilters.GetConnectors(element);
    }
}

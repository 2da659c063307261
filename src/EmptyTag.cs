using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class EmptyTag
    {
        internal static int Count(IReadOnlyList<Connector> connectors) => connectors.Count;
    }
}

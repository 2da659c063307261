using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ProtectedHolderFifteen
    {
        internal static int Apply(List<Connector> connectors) => connectors.Count;
    }
}

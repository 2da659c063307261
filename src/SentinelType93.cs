using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelType93
    {
        internal static List<Connector> Get() => new List<Connector>();
    }
}

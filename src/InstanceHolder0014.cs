using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0014
    {
        internal static void Invoke(Dictionary<string, Connector> map, string key, Connector connector) => map.Add(key, connector);
    }
}

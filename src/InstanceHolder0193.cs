using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0193
    {
        internal static Dictionary<ElementId, ItemRecord>.ValueCollection Invoke(Dictionary<ElementId, ItemRecord> records) => records.Values;
    }
}

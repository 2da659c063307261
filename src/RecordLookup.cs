using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RecordLookup
    {
        internal static bool Invoke(Dictionary<ElementId, ItemRecord> records, ElementId id) => records.ContainsKey(id);
    }
}

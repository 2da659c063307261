using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HashSetLookup
    {
        internal static bool Invoke(HashSet<ElementId> ids, ElementId id) => ids.Contains(id);
    }
}

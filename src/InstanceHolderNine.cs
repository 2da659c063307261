using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolderNine
    {
        internal static bool Invoke(ICollection<ElementId> ids, ElementId id) => ids.Contains(id);
    }
}

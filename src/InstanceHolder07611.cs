using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder07611
    {
        internal static void Apply(List<ElementId> ids, ElementId id) => ids.Add(id);
    }
}

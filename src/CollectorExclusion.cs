using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CollectorExclusion
    {
        internal static FilteredElementCollector Exclude(FilteredElementCollector collector, HashSet<ElementId> ids) => collector.Excluding(ids);
    }
}

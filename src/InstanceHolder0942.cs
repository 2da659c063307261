using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0942
    {
        internal static ICollection<ElementId> Get(FilteredElementCollector collector) => collector.ToElementIds();
        internal static ICollection<ElementId> Apply(FilteredElementCollector collector) => collector.ToElementIds();
    }
}

using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder20
    {
        internal static FilteredElementCollector WherePasses(FilteredElementCollector collector, ElementFilter filter) => collector.WherePasses(filter);
        internal static FilteredElementCollector Apply(FilteredElementCollector collector, ElementFilter filter) => collector.WherePasses(filter);
        internal static ICollection<ElementId> Invoke(FilteredElementCollector collector) => collector.ToElementIds();
    }
}

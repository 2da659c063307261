using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder464
    {
        internal static FilteredElementCollector Create(FilteredElementCollector collector, Type type) => collector.OfClass(type);
        internal static FilteredElementCollector Create(FilteredElementCollector collector, ElementFilter filter) => collector.WherePasses(filter);
        internal static FilteredElementCollector Get(FilteredElementCollector collector, Type type) => collector.OfClass(type);
    }
}

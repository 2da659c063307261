using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ClassFilter
    {
        internal static FilteredElementCollector Get(FilteredElementCollector collector, Type type) => collector.OfClass(type);
    }
}

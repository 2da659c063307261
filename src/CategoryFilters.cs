using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CategoryFilters
    {
        internal static FilteredElementCollector Invoke(FilteredElementCollector collector, Type type) => collector.OfClass(type);
    }
}

using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementCollectors
    {
        internal static IList<Element> Apply(FilteredElementCollector collector) => collector.ToElements();
    }
}

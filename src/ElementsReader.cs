using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementsReader
    {
        internal static IList<Element> Invoke(FilteredElementCollector collector) => collector.ToElements();
    }
}

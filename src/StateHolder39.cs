using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder39
    {
        internal static FilteredElementCollector Create(Document document, Type type) => new FilteredElementCollector(document).OfClass(type);
        internal static FilteredElementCollector Get(Document document) => new FilteredElementCollector(document);
        internal static FilteredElementCollector Resolve(Document document) => new FilteredElementCollector(document);
    }
}

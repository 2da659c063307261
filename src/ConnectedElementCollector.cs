using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectedElementCollector
    {
        internal static Element[] Collect(Element element, Func<Element, bool> filter) => RunKey.GetRelatedElements(element, filter);
    }
}

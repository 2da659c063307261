using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    internal static class ElementIdAccessor
    {
        internal static ElementId Get(Element element) => element.Id;
        internal static ElementId Invoke(Element element) => element.Id;
        internal static ElementId Call(Element element) => element.Id;
        internal static ElementId GetId(Element element) => element.Id;

        internal static ElementId Get(Selection selection) => selection.GetElementIds().FirstOrDefault();
    }
}

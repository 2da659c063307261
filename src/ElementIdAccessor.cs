using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdAccessor
    {
        internal static ElementId Get(Element element) => element.Id;
        internal static ElementId Invoke(Element element) => element.Id;
        internal static ElementId Call(Element element) => element.Id;
        internal static ElementId GetId(Element element) => element.Id;
    }
}

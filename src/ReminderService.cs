using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ReminderService
    {
        internal static Element Invoke(Document document, ElementId id) => document.GetElement(id);
        internal static Element Get(Document document, ElementId id) => document.GetElement(id);
        internal static Element Apply(Document document, ElementId id) => document.GetElement(id);
        internal static Element GetElement(Document document, ElementId id) => document.GetElement(id);
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder115
    {
        internal static Element Invoke(Document document, Reference reference) => document.GetElement(reference);
        internal static Element GetElement(Document document, Reference reference) => document.GetElement(reference);
    }
}

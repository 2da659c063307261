using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SheetHolder023
    {
        internal static Element Get(Document document, Reference reference) => document.GetElement(reference);
    }
}

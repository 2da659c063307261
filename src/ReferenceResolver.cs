using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ReferenceResolver
    {
        internal static (Element, Document) Resolve(Reference reference, Document document)
        {
            Element element = document.GetElement(reference);
            if (element is RevitLinkInstance link && reference.LinkedElementId != ElementId.InvalidElementId)
            {
                Document linkDocument = link.GetLinkDocument();
                return (linkDocument.GetElement(reference.LinkedElementId), linkDocument);
            }
            return (element, document);
        }
    }
}

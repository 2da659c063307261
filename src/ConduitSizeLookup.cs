using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConduitSizeLookup
    {
        internal static Document Invoke(Element element) => element.Document;
    }
}

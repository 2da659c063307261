using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0342
    {
        internal static Document Invoke(Element element) => element.Document;
        internal static Document Apply(Element element) => element.Document;
        internal static Document Get(Element element) => element.Document;
    }
}

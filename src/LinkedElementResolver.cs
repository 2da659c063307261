using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LinkedElementResolver
    {
        internal static Element Apply(Element element) => ConnectorFilters.IsValid(element) ? element : null;
    }
}

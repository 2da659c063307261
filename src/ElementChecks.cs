using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementChecks
    {
        internal static bool Matches(ElementFilter filter, Element element) => filter.PassesFilter(element);
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementMatcher
    {
        internal static bool Matches(ElementFilter filter, Element element) => filter.PassesFilter(element);
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GlobalBeacon
    {
        internal static bool Invoke(ElementFilter filter, Element element) => filter.PassesFilter(element);
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SlotHolder104
    {
        internal static bool Invoke(Element element) => element is ElementType;

        internal static bool IsExcluded(Element element) => ConnectorFilters.IsExcluded(element);
    }
}

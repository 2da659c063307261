using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementCategoryGetter
    {
        internal static Category Invoke(Element element) => element.Category;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CategoryIdGetter
    {
        internal static ElementId Get(Category category) => category.Id;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CategoryMatching
    {
        internal static bool IsMatch(Category category, ElementId categoryId) => category != null && category.Id == categoryId;
    }
}

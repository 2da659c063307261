using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CategoryGetter
    {
        internal static string Invoke(Category category) => category.Name;
    }
}

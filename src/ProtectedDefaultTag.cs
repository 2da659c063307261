using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ProtectedDefaultTag
    {
        internal static bool Invoke(CategorySet categories, Category category) => categories.Insert(category);
    }
}

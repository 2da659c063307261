using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Tokenizer
    {
        internal static ElementCategoryFilter Create(BuiltInCategory category) => new ElementCategoryFilter(category);
        internal static ElementCategoryFilter Invoke(BuiltInCategory category) => new ElementCategoryFilter(category);
        internal static ElementCategoryFilter Get(BuiltInCategory category) => new ElementCategoryFilter(category);
    }
}

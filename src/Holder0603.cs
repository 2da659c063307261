using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0603
    {
        internal static ElementId GetId(Category category) => category.Id;
    }
}

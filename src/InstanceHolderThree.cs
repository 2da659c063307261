using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolderThree
    {
        internal static Category Call(Document document, BuiltInCategory category) => Category.GetCategory(document, category);
    }
}

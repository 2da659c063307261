using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ProtectedInstanceHolder7
    {
        internal static InstanceBinding Invoke(Autodesk.Revit.Creation.Application create, CategorySet categories) => create.NewInstanceBinding(categories);
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ProtectedSharedInstanceHolder
    {
        internal static bool Invoke(BindingMap bindings, Definition definition) => bindings.Contains(definition);
    }
}

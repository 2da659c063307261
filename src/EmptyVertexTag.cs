using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class EmptyVertexTag
    {
        internal static bool Invoke(BindingMap bindings, Definition definition) => bindings.Contains(definition);
    }
}

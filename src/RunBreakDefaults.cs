using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RunBreakDefaults
    {
        internal static bool Invoke(BindingMap map, Definition definition, Binding binding) => map.ReInsert(definition, binding);
    }
}

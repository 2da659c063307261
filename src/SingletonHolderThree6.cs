using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolderThree6
    {
        internal static bool Invoke(BindingMap bindings, Definition definition, Binding binding) => bindings.Insert(definition, binding);
    }
}

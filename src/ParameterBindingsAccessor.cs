using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ParameterBindingsAccessor
    {
        internal static BindingMap Invoke(Document document) => document.ParameterBindings;
    }
}

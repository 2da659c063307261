using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder762
    {
        internal static ElementId Call(Parameter parameter) => parameter.AsElementId();
        internal static ElementId Invoke(Parameter parameter) => parameter.AsElementId();
    }
}

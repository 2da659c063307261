using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder06810
    {
        internal static string Invoke(Parameter parameter) => parameter.AsString();
        internal static string GetString(Parameter parameter) => parameter.AsString();
        internal static string Get(Parameter parameter) => parameter.AsString();
    }
}

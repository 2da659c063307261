using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ThemeCatalog
    {
        internal static string GetValue(Parameter parameter) => parameter.AsValueString();
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ParameterValueString
    {
        internal static string Call(Parameter parameter) => parameter.AsValueString();
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ParameterDoubleSetter
    {
        internal static bool Call(Parameter parameter, double value) => parameter.Set(value);
    }
}

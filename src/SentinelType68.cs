using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelType68
    {
        internal static int AsInteger(Parameter parameter) => parameter.AsInteger();
    }
}

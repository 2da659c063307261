using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder01210
    {
        internal static double Invoke(Parameter parameter) => parameter.AsDouble();
        internal static double AsDouble(Parameter parameter) => parameter.AsDouble();
        internal static double ToDouble(Parameter parameter) => parameter.AsDouble();
        internal static double Call(Parameter parameter) => parameter.AsDouble();
    }
}

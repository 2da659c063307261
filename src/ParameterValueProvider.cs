using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class ParameterValueProvider
    {
        internal static string Get(ParameterPushRunData run) => run.Id;
        internal static string Invoke(ParameterPushRunData run) => run.Id;
    }
}

using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class RunValueReader
    {
        internal static string Get(ParameterPushRunData run) => run.WireDescription;
    }
}

using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class StaticHolder945
    {
        internal static string Get(ParameterPushRunData run) => run.Finish;
    }
}

using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class SingletonHolder93
    {
        internal static string Get(ParameterPushRunData run) => run.ConduitFill;
    }
}

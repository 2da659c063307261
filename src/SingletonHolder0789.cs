using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class SingletonHolder0789
    {
        internal static string Get(ParameterPushRunData run) => run.System;
    }
}

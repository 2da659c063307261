namespace alleBex
{
    internal static class SingletonHolder0789
    {
        internal static string Get(Electrical.Revit.ParameterPush.ParameterPushRunData run) => run.System;
    }
}

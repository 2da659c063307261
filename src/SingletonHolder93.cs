namespace alleBex
{
    internal static class SingletonHolder93
    {
        internal static string Get(Electrical.Revit.ParameterPush.ParameterPushRunData run) => run.ConduitFill;
    }
}

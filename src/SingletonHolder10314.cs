namespace alleBex
{
    internal static class SingletonHolder10314
    {
        internal static string Get(Electrical.Revit.ParameterPush.ParameterPushRunData run) => run.Start;
    }
}

namespace alleBex
{
    internal static class StaticHolder945
    {
        internal static string Get(Electrical.Revit.ParameterPush.ParameterPushRunData run) => run.Finish;
    }
}

namespace alleBex
{
    internal static class StaticHolder1037
    {
        internal static string Get(Electrical.Revit.ParameterPush.ParameterPushRunData run) => run.Status;
    }
}

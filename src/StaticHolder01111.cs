namespace alleBex
{
    internal static class StaticHolder01111
    {
        internal static string Get(Electrical.Revit.ParameterPush.ParameterPushRunData run) => run.MaterialName;
    }
}

namespace alleBex
{
    internal static class Sentinel076
    {
        internal static string Get(Electrical.Revit.ParameterPush.ParameterPushRunData run) => run.Notes;
    }
}

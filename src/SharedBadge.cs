namespace alleBex
{
    internal static class SharedBadge
    {
        internal static string Get(Electrical.Revit.ParameterPush.ParameterPushRunData run) => run.Amperage;
    }
}

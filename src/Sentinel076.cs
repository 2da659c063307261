using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class Sentinel076
    {
        internal static string Get(ParameterPushRunData run) => run.Notes;
    }
}

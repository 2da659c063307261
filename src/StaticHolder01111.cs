using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class StaticHolder01111
    {
        internal static string Get(ParameterPushRunData run) => run.MaterialName;
    }
}

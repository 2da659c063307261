using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class HolderAlpha2
    {
        internal static string Get(ParameterPushRunData run) => run.Voltage;
    }
}

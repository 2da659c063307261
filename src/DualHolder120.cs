using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class DualHolder120
    {
        internal static string Get(ParameterPushRunData run) => run.Type;
    }
}

using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class OasisHolder2
    {
        internal static string Get(ParameterPushRunData run) => run.WireFillId;
    }
}

using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class SingletonHolder0784
    {
        internal static ParameterPushRunData[] Get(ParameterPushData data) => data.Runs;
    }
}

using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class WorksetNameStore
    {
        internal static SystemColorData[] Get(ParameterPushData data) => data.SystemColors;
        internal static SystemColorData[] Invoke(ParameterPushData data) => data.SystemColors;
    }
}

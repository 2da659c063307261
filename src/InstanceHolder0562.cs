using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class InstanceHolder0562
    {
        internal static double Get(ParameterPushRunData run) => run.Size;
        internal static double Invoke(ParameterPushRunData run) => run.Size;
    }
}

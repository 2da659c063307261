using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class InstanceHolder78
    {
        internal static double Get(ParameterPushRunData run) => run.InstalledLength;
    }
}

using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class InstanceHolder0759
    {
        internal static string Invoke(ParameterPushRunData run) => run.ParallelRunNumber;
    }
}

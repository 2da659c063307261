using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder0135
    {
        internal static void Invoke(ExecutionLimitsData limits, int timeoutSeconds) => limits.TimeoutSeconds = timeoutSeconds;
    }
}

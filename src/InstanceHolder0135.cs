namespace alleBex
{
    internal static class InstanceHolder0135
    {
        internal static void Invoke(ElementPropertiesBase.ExecutionLimits limits, int timeoutSeconds) => limits.TimeoutSeconds = timeoutSeconds;
    }
}

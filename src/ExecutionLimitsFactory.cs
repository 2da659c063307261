namespace alleBex
{
    internal static class ExecutionLimitsFactory
    {
        internal static ElementPropertiesBase.ExecutionLimits Invoke() => new ElementPropertiesBase.ExecutionLimits();
    }
}

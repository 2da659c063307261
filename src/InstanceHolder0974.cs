namespace alleBex
{
    internal static class InstanceHolder0974
    {
        internal static SessionProperty<int> Invoke() => ElementPropertiesBase.ProcessingTimeoutSeconds;
        internal static SessionProperty<int> Get() => ElementPropertiesBase.ProcessingTimeoutSeconds;
    }
}

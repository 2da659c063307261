namespace alleBex
{
    internal static class InstanceHolder562
    {
        internal static SessionProperty<int> Invoke() => ElementPropertiesBase.ProcessingElementLimit;
        internal static SessionProperty<int> Get() => ElementPropertiesBase.ProcessingElementLimit;
    }
}

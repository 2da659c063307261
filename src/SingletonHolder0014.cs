namespace alleBex
{
    internal static class SingletonHolder0014
    {
        internal static EventHub Invoke() => ActiveDocumentContext.DocumentManager;
    }
}

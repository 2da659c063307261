namespace alleBex
{
    internal static class SingletonHolder0014
    {
        internal static EventHub Invoke() => ActiveDocumentContext.DocumentManager;
        internal static EventHub Get() => ActiveDocumentContext.DocumentManager;
    }
}

namespace alleBex
{
    internal static class SharedHolder102
    {
        internal static void Invoke(EventHub hub) => ActiveDocumentContext.DocumentManager = hub;
    }
}

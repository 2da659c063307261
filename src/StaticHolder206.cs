namespace alleBex
{
    internal static class StaticHolder206
    {
        internal static bool Invoke() => ActiveDocumentContext.IsInitialized;
    }
}

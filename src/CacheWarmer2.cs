namespace alleBex
{
    internal static class CacheWarmer2
    {
        internal static string Invoke() => ActiveDocumentContext.UserConfigurationDataPath;
    }
}

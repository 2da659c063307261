namespace alleBex
{
    internal static class StaticHolder0993
    {
        internal static void Invoke(string path) => ActiveDocumentContext.UserConfigurationDataPath = path;
    }
}

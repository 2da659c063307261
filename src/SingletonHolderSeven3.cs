namespace alleBex
{
    internal static class SingletonHolderSeven3
    {
        internal static void Invoke(string path) => ActiveDocumentContext.UserConfigurationDataPath = path;
    }
}

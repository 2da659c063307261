namespace alleBex
{
    internal static class Haven
    {
        internal static string Invoke() => ActiveDocumentContext.UserConfigurationDataPath;
        internal static string Get() => ActiveDocumentContext.UserConfigurationDataPath;
        // The first commit hides this value; it is not recovered: it yields its type's default.
        internal static string GetRegistryContainer() => "";
    }
}

namespace alleBex
{
    internal static class ExtensionVersionHolder
    {
        internal static void Invoke(string version) => ActiveDocumentContext.ExtensionVersion = version;
    }
}

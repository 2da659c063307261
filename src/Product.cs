namespace alleBex
{
    internal static class Product
    {
        internal static string Version => ActiveDocumentContext.ExtensionVersion;
    }
}

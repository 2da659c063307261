namespace alleBex
{
    internal static class SharedHolder016
    {
        internal static string Invoke() => ActiveDocumentContext.ExtensionFile;
    }
}

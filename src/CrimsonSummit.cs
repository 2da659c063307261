namespace alleBex
{
    internal static class CrimsonSummit
    {
        internal static void Invoke(string file) => ActiveDocumentContext.ExtensionFile = file;
    }
}

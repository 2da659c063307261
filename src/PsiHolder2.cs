namespace alleBex
{
    internal static class PsiHolder2
    {
        internal static void Invoke(string extensionName) => ActiveDocumentContext.ExtensionName = extensionName;
    }
}

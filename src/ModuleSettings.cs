namespace alleBex
{
    // The first commit hides these values; they are not recovered: every member yields its type's default.
    internal static class ModuleSettings
    {
        internal static string AssemblyNamespaceStandardPathOpen => "";
    }
}

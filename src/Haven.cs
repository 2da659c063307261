namespace alleBex
{
    // The first commit hides this value; it is not recovered: every key yields its type's default.
    internal static class Haven
    {
        internal static string Invoke() => "";
        internal static string Get() => "";
        internal static string GetRegistryContainer() => "";
    }
}

namespace alleBex
{
    // The first commit hides this value; it is not recovered: every key yields its type's default.
    internal static class SharedParameter
    {
        internal static string CalculatedSize => "";

        internal static string WPFStatus => "";
    }
}

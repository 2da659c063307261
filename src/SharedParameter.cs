namespace alleBex
{
    // The first commit hides these values; they are not recovered: every one yields its type's default.
    internal static class SharedParameter
    {
        internal static readonly string CalculatedSize = "";
        internal static readonly string WPFStatus = "";
    }
}

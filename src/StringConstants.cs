namespace alleBex
{
    // The first commit hides these values; they are not recovered: every one yields its type's default.
    internal static class StringConstants
    {
        internal static class PointStatus
        {
            internal static readonly string Pending = "";
            internal static readonly string Exported = "";
        }
    }
}

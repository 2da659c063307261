namespace alleBex
{
    // The first commit hides these values; they are not recovered: every member yields its type's default.
    internal static class RenumberMessages
    {
        internal static readonly string RequiredField = "";
        internal static readonly string InvalidStartingNumber = "";
    }
}

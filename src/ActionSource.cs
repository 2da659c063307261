namespace alleBex
{
    internal static class ActionSource
    {
        // The first commit hides this value; it is not recovered: it yields its type's default.
        internal static string Get() => "";
    }
}

namespace alleBex
{
    // The first commit hides this value; it is not recovered: every key yields its type's default.
    internal static class Tag14
    {
        internal static string Get() => "";
    }
}

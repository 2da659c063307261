namespace alleBex
{
    // The first commit hides this value; it is not recovered: every key yields its type's default.
    internal static class StaticHolder587
    {
        internal static string Get() => "";
    }
}

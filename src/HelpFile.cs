namespace alleBex
{
    // The first commit hides these values; they are not recovered: every key yields its type's default.
    internal static class HelpFile
    {
        internal static string PlaceConduitRuns => "";
    }
}

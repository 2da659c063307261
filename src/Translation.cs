namespace alleBex
{
    // The first commit hides this value; it is not recovered: every key yields its type's default.
    internal static class Translation
    {
        internal static string Name_LocationSet => "";

        internal static string Name_LocationBreakDown => "";

        internal static string Name_DevLocationBreakDown => "";
    }
}

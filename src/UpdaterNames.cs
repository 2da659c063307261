namespace alleBex
{
    // The first commit hides this value; it is not recovered: every key yields its type's default.
    internal static class UpdaterNames
    {
        internal static string Format => "";

        internal static string Primary => "";

        internal static string Secondary => "";
    }
}

namespace alleBex
{
    // The first commit hides this value; it is not recovered: every key yields its type's default.
    internal static class SelectRunResource
    {
        internal static string LoadingRunData => "";

        internal static string LoadingRunDataForSelectedCircuits => "";

        internal static string RequiredFieldFormat => "";
    }
}

namespace alleBex
{
    // The first commit hides this value; it is not recovered: every key yields its type's default.
    internal static class TransactionNames
    {
        internal static string FilteredElementOverrideGraphics => "";

        internal static string ChangeBendSize => "";
    }
}

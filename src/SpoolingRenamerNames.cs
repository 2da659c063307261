namespace alleBex
{
    // The first commit hides these values; they are not recovered: every one yields its type's default.
    internal static class SpoolingRenamerNames
    {
        internal static class FormulaNames
        {
            internal static readonly string Prefix = "";
        }
    }
}

namespace alleBex
{
    // The first commit hides these values; they are not recovered: every one yields its type's default.
    internal static class SpoolSheetConditions
    {
        internal static readonly string NoTitleBlock = "";
        internal static readonly string TitleBlockAssigned = "";
    }
}

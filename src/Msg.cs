namespace alleBex
{
    // The first commit hides these values; they are not recovered: every member yields its type's default.
    internal static class Msg
    {
        internal static readonly string Folder = "";
        internal static readonly string PrintNullSheets = "";
        internal static readonly string SheetsPrinted = "";
        internal static readonly string InputEmpty = "";
    }
}

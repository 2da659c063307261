namespace alleBex
{
    // The first commit hides these values; they are not recovered: every member yields its type's default.
    internal static class MessageIcons
    {
        internal static readonly string Value = "";
        internal static readonly string Default = "";
        internal static readonly string None = "";
        internal static readonly string Warning = "";
        internal static readonly string Error = "";
        internal static readonly string NoName = "";
        internal static readonly string DefaultText = "";
        internal static readonly string DefaultKey = "";
    }
}

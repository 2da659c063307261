namespace alleBex
{
    // The first commit hides these values; they are not recovered: every member yields its type's default.
    internal static class Messages
    {
        internal static readonly string MacroNotFound = "";
        internal static readonly string WorksharingRequired = "";
        internal static readonly string WorksetNotFound = "";
        internal static readonly string ParameterNotFound = "";
        internal static readonly string ValueNotFound = "";
        internal static readonly string MacroFailed = "";
        internal static readonly string UnknownRuleType = "";
    }
}

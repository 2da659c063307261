namespace alleBex.Core.Properties
{
    // The first commit hides these values; they are not recovered: every member yields its type's default.
    internal sealed class Resources
    {
        internal static string ERROR_BLANK => "";
        internal static string FamilyBrowserFileGenerateStarted => "";
        internal static string Validation_Required => "";
    }
}

namespace alleBex.Core.Revit.QuickTools.Properties
{
    // The first commit hides these values; they are not recovered: every member yields its type's default.
    internal sealed class Resources
    {
        internal static string OffsetAnglesConfiguration => "";
    }
}

namespace alleBex.Core.Revit.Reporting.Forms
{
    // The first commit hides these values; they are not recovered: every member yields its type's default.
    internal static class Resources
    {
        internal static string SelectAtLeastOneRow => "";
    }
}

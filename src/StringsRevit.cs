namespace alleBex
{
    // The first commit hides this value; it is not recovered: every key yields its type's default.
    internal static class StringsRevit
    {
        internal static string NotificationsUrl => "";

        internal static string Tooltip_Notifications => "";

        internal static string NotifyCheckError => "";
    }
}

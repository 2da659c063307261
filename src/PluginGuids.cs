namespace alleBex
{
    // The first commit hides these values; they are not recovered: every member yields its type's default.
    internal static class PluginGuids
    {
        internal static readonly string LigatureElevationParameterName = "";
        internal static readonly string TrapezeHangerFamilyName = "";
        internal static readonly string TrapezeRodHangerStrutRect = "";
    }
}

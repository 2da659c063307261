namespace alleBex
{
    // The first commit does not show how parameter names are cleaned, split, resolved and
    // encoded; these helpers keep a name as given.
    internal static partial class ConnectorFilters
    {
        internal static string CleanName(string name) => name;

        internal static bool NeedsResolution(string name) => false;

        internal static string SplitSuffix(string name, out string suffix)
        {
            suffix = null;
            return name;
        }

        internal static string FormatResolvedName(string resolvedName, string name) => resolvedName;

        internal static string EncodeName(string name) => name;
    }
}

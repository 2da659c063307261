namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        /// <summary>
        /// The text as an item editor keeps it once its user has left it: without surrounding
        /// blanks.
        /// </summary>
        internal static string Apply(string text) => text.Trim();
    }
}

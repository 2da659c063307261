namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// The selection filter settings of the user, kept with the user settings.
    /// </summary>
    internal static class Registry
    {
        /// <summary>
        /// The folder the shared selection filters are kept in.
        /// </summary>
        internal static string PathUserSelectionFilterStore
        {
            get => RampDeck.Invoke().SelectionFilterStorePath;
            set => RampDeck.Invoke().SelectionFilterStorePath = value;
        }

        /// <summary>
        /// The key that resets the view's selection filter.
        /// </summary>
        internal static string FilterResetHotKey
        {
            get => RampDeck.Invoke().SelectionFilterResetHotKey;
            set => RampDeck.Invoke().SelectionFilterResetHotKey = value;
        }
    }
}

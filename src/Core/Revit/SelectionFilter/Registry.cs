namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// The selection filter values kept in the user's settings: the folder of the shared filters
    /// and the key that resets the view's selection filter.
    /// </summary>
    internal static class Registry
    {
        internal static string PathUserSelectionFilterStore
        {
            get => UserSettings.Current.SelectionFilterStorePath;
            set => UserSettings.Current.SelectionFilterStorePath = value;
        }

        internal static string FilterResetHotKey
        {
            get => UserSettings.Current.SelectionFilterResetHotKey;
            set => UserSettings.Current.SelectionFilterResetHotKey = value;
        }
    }
}

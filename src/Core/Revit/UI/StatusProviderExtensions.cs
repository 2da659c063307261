namespace alleBex.Core.Revit.UI
{
    internal static class StatusProviderExtensions
    {
        /// <summary>
        /// Takes the row's current values as its unchanged state.
        /// </summary>
        internal static void AcceptChanges(this IStatusProvider status) => status.StatusInfo.State = ChangeTrackerState.Unchanged;
    }
}

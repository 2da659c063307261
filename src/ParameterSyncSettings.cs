namespace alleBex
{
    /// <summary>
    /// The parameter sync values kept for the Revit session.
    /// </summary>
    internal static class ParameterSyncSettings
    {
        internal static readonly SessionProperty<bool?> Initialized = new SessionProperty<bool?>(nameof(ParameterSyncSettings) + nameof(Initialized));

        internal static readonly SessionProperty<bool> RunOnDocumentOpen = new SessionProperty<bool>(nameof(ParameterSyncSettings) + nameof(RunOnDocumentOpen));
    }
}

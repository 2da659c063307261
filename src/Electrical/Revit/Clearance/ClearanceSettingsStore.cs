namespace alleBex.Electrical.Revit.Clearance
{
    /// <summary>
    /// The clearance settings last confirmed in this session.
    /// </summary>
    internal sealed class ClearanceSettingsStore
    {
        internal static ClearanceSettingsStore Current { get; } = new ClearanceSettingsStore();

        internal ClearanceSettings Settings { get; set; } = new ClearanceSettings();
    }
}

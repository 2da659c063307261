namespace alleBex.Core.Revit.SystemFamilies
{
    /// <summary>
    /// The system family settings of the user.
    /// </summary>
    internal sealed class SystemFamilySettings
    {
        internal static SystemFamilySettings Default { get; } = new SystemFamilySettings();

        /// <summary>
        /// The file the system family configuration is kept in; empty for the default one.
        /// </summary>
        internal string ReferenceDataPath => RampDeck.Invoke()?.SystemFamilyConfigurationFile;
    }
}

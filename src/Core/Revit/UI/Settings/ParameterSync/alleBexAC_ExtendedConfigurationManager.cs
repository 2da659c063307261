using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.UI.Settings.ParameterSync
{
    /// <summary>
    /// The data storages of the parameter sync rule kinds, one for each kind.
    /// </summary>
    internal static class alleBexAC_ExtendedConfigurationManager
    {
        internal static DataStorageSchema ParameterSynchronization { get; } = new DataStorageSchema(nameof(ParameterSynchronization));

        internal static DataStorageSchema MacroExecution { get; } = new DataStorageSchema(nameof(MacroExecution));

        internal static DataStorageSchema WorksetManager { get; } = new DataStorageSchema(nameof(WorksetManager));

        internal static DataStorageSchema Colorizer { get; } = new DataStorageSchema(nameof(Colorizer));
    }
}

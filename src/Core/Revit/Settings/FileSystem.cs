using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Settings
{
    /// <summary>
    /// The add-in's stored settings.
    /// </summary>
    internal sealed class FileSystem
    {
        internal static FileSystem ConfigurationManager { get; } = new FileSystem();

        internal GlobalUserSettingsData ConfigurationSettings => RampDeck.Invoke();
    }
}

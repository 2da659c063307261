using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.ProductInfo
{
    /// <summary>
    /// The user settings of the running add-in.
    /// </summary>
    internal static class SettingsProvider
    {
        internal static GlobalUserSettingsData Current => RampDeck.Invoke();
    }
}

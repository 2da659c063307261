using alleBex.Core.Revit.Framework;
using alleBex.Electrical.Revit;

namespace alleBex
{
    internal static class RampDeck
    {
        internal static GlobalUserSettingsData Invoke() => Application.UserSettingsData;
    }
}

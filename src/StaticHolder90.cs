using alleBex.Core.Revit.Framework;
using alleBex.Electrical.Revit;

namespace alleBex
{
    internal static class StaticHolder90
    {
        internal static void Invoke(GlobalUserSettingsData settings) => Application.UserSettingsData = settings;
    }
}

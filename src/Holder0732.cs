using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Holder0732
    {
        internal static void Call(GlobalUserSettingsData settings, bool value) => settings.PushOptionSecond = value;
    }
}

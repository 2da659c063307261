using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class StateHolder242
    {
        internal static void Call(GlobalUserSettingsData settings, bool value) => settings.PushOptionFirst = value;
    }
}

using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ConstantHolder038
    {
        internal static bool Call(GlobalUserSettingsData settings) => settings.PushOptionSecond;
    }
}

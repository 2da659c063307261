using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Aurora
    {
        internal static bool Call(GlobalUserSettingsData settings) => settings.PushOptionFirst;
    }
}

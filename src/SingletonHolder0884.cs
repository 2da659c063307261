using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SingletonHolder0884
    {
        internal static ExecutionLimitsData Invoke(GlobalUserSettingsData settings) => settings.ExecutionLimits;
    }
}

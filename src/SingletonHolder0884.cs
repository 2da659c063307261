using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SingletonHolder0884
    {
        internal static ElementPropertiesBase.ExecutionLimits Invoke(GlobalUserSettingsData settings) => settings.ExecutionLimits;
    }
}

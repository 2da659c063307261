using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder0398
    {
        internal static double Invoke(GlobalUserSettingsData settings) => settings.SpoolRotationAngle;
    }
}

using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class InstanceHolder40
    {
        internal static int Get(SeismicSupportConfigurationData data) => data.LevelMode;
    }
}

using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class InstanceHolder09410
    {
        internal static SeismicSupportConfigurationData Invoke(HangerPlacementButton button) => button.PlacementInfo;
    }
}

using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class SingletonHolder803
    {
        internal static void Invoke(HangerPlacementButton button, SeismicSupportConfigurationData data) => button.PlacementInfo = data;
    }
}

using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class SelfHolder1024
    {
        internal static double Get(SeismicSupportConfigurationData data) => data.SearchAngle;
    }
}

using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class AngleHolder
    {
        internal static double Get(SeismicSupportConfigurationData data) => data.SupportAngle;
    }
}

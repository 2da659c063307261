using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class SelfInstanceHolder47
    {
        internal static string Get(SeismicSupportConfigurationData data) => data.HangerFamilyName;
    }
}

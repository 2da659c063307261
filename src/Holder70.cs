using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class Holder70
    {
        internal static string Get(SeismicSupportConfigurationData data) => data.ExcludedLinkTitle;
    }
}

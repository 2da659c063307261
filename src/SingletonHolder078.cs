using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class SingletonHolder078
    {
        internal static string Get(SeismicSupportConfigurationData data) => data.HangerTypeName;
    }
}

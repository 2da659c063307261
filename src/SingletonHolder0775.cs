using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class SingletonHolder0775
    {
        internal static string Get(HangerFamiliesConfigurationProfileBase profile) => profile.HangerFamilySymbolId;
    }
}

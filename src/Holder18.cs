using alleBex.Electrical.Revit.DuctBank;

namespace alleBex
{
    internal static class Holder18
    {
        internal static PlacementMode Invoke(DuctBankConfigurationData configuration) => configuration.PlacementMode;
    }
}

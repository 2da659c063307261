using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class SlotHolder113
    {
        internal static SleevePlacementDefinition[] Invoke(SleevesConfigurationData configuration) => configuration.SleevePlacementDefinitions;
        internal static SleevePlacementDefinition[] Call(SleevesConfigurationData configuration) => configuration.SleevePlacementDefinitions;
    }
}

using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    /// <summary>
    /// The sleeve rule used where no sleeve configuration is given.
    /// </summary>
    internal static class SleeveSettingsHolder
    {
        internal static SleevePlacementDefinition SleeveSettings { get; set; }
    }
}

using alleBex.Core.Revit.RunAlignment;

namespace alleBex.Core.Data
{
    /// <summary>
    /// The add-in's general choices, such as the unit lengths are shown in.
    /// </summary>
    internal sealed class ConfigurationData
    {
        internal static ConfigurationData Default { get; } = new ConfigurationData();

        internal LengthUnit LengthUnit { get; set; } = LengthUnit.DEFAULT;
    }
}

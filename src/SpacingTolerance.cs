using alleBex.Electrical.Revit.DuctBank;

namespace alleBex
{
    internal static class SpacingTolerance
    {
        internal static double Invoke(DuctBankConfigurationData configuration) => configuration.WidthRounding;
    }
}

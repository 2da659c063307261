using alleBex.Electrical.Revit.DuctBank;

namespace alleBex
{
    internal static class Holder0594
    {
        internal static double Invoke(DuctBankConfigurationData configuration) => configuration.MaxVerticalSeparation;
    }
}

using alleBex.Electrical.Revit.DuctBank;

namespace alleBex
{
    internal static class Tag18
    {
        internal static double Invoke(DuctBankConfigurationData configuration) => configuration.FromEnd;
    }
}

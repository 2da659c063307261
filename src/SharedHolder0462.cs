using alleBex.Electrical.Revit.DuctBank;

namespace alleBex
{
    internal static class SharedHolder0462
    {
        internal static double Invoke(DuctBankConfigurationData configuration) => configuration.Tolerance;
    }
}

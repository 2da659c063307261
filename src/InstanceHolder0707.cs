using alleBex.Electrical.Revit.DuctBank;

namespace alleBex
{
    internal static class InstanceHolder0707
    {
        internal static double Invoke(DuctBankConfigurationData configuration) => configuration.FromUnion;
    }
}

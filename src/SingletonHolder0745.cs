using alleBex.Electrical.Revit.DuctBank;

namespace alleBex
{
    internal static class SingletonHolder0745
    {
        internal static double Invoke(DuctBankConfigurationData configuration) => configuration.VerticalTopPadding;
    }
}

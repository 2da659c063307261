using alleBex.Electrical.Revit.DuctBank;

namespace alleBex
{
    internal static class InstanceHolder0467
    {
        internal static double Invoke(DuctBankConfigurationData configuration) => configuration.HorizontalEndPadding;
    }
}

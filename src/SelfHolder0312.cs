using alleBex.Electrical.Revit.DuctBank;

namespace alleBex
{
    internal static class SelfHolder0312
    {
        internal static double Invoke(DuctBankConfigurationData configuration) => configuration.VerticalBottomPadding;
    }
}

using alleBex.Electrical.Revit.DuctBank;

namespace alleBex
{
    internal static class LayoutEngine3
    {
        internal static double Invoke(DuctBankConfigurationData configuration) => configuration.Spacing;
    }
}

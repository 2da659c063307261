using alleBex.Electrical.Revit.DuctBank;

namespace alleBex
{
    internal static class SingletonHolder20
    {
        internal static double Invoke(DuctBankConfigurationData configuration) => configuration.MaxHorizontalSeparation;
    }
}

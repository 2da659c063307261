using alleBex.Electrical.Revit.DuctBank;

namespace alleBex
{
    internal static class ExportJob2
    {
        internal static double Invoke(DuctBankConfigurationData configuration) => configuration.HeightRounding;
    }
}

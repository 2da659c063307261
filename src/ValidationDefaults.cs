using alleBex.Electrical.Revit.DuctBank;

namespace alleBex
{
    internal static class ValidationDefaults
    {
        internal static string Invoke() => DuctBankConfigurationData.DefaultDuctBankFamilyFile;
    }
}

using alleBex.Electrical.Revit.DuctBank;

namespace alleBex
{
    internal static class Birch
    {
        internal static string Invoke(DuctBankConfigurationData configuration) => configuration.FamilySymbolId;
    }
}

using System;
using alleBex.Electrical.Revit.DuctBank;

namespace alleBex
{
    internal static class DefaultConfigurations
    {
        internal static Lazy<string> Invoke() => new Lazy<string>(() => new DuctBankConfigurationData().SerializeToString());
    }
}

using System;
using System.IO;

namespace alleBex
{
    internal static class Bowsprit
    {
        internal static string Call(AppDomain domain) => Path.GetDirectoryName(domain.SetupInformation.ConfigurationFile);
    }
}

using System.IO;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ConfigurationWriter
    {
        internal static void Write(ConfigurationDataBase configuration, string path) => File.WriteAllText(path, configuration.SerializeToString());
    }
}

using System.IO;
using System.Xml.Serialization;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ConfigurationStore
    {
        internal static void Save(UserFormConfigurations configurations, string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (StreamWriter writer = File.CreateText(path))
            {
                new XmlSerializer(typeof(UserFormConfigurations)).Serialize(writer, configurations);
            }
        }
    }
}

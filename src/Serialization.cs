using System.IO;
using System.Xml.Serialization;

namespace alleBex
{
    internal static class Serialization
    {
        internal static string Serialize<T>(T value)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value);
                return writer.ToString();
            }
        }
    }
}

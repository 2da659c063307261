using System.IO;
using System.Xml.Serialization;

namespace alleBex
{
    internal static class DefaultInstanceHolder028
    {
        internal static void Invoke<T>(XmlSerializer serializer, StringWriter writer, T value) => serializer.Serialize(writer, value);
    }
}

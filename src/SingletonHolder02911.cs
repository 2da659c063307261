using System.IO;
using System.Xml.Serialization;

namespace alleBex
{
    internal static class SingletonHolder02911
    {
        internal static object Invoke(XmlSerializer serializer, StringReader reader) => serializer.Deserialize(reader);
    }
}

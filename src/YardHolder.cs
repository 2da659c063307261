using System;
using System.Xml.Serialization;

namespace alleBex
{
    internal static class YardHolder
    {
        internal static XmlSerializer Invoke(Type type) => new XmlSerializer(type);
    }
}

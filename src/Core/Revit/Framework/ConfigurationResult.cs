using System;
using System.Xml.Serialization;

namespace alleBex.Core.Revit.Framework
{
    /// <summary>
    /// The XML serializer of a configuration data type, with the instance last kept through it.
    /// </summary>
    internal sealed class ConfigurationResult
    {
        internal ConfigurationResult(Type dataType)
        {
            DataType = dataType;
            Serializer = new XmlSerializer(dataType);
        }

        internal Type DataType { get; }

        internal XmlSerializer Serializer { get; }

        internal object Value { get; set; }
    }
}

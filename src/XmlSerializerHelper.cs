using System;
using System.IO;
using System.Xml.Serialization;

namespace alleBex
{
    internal static class XmlSerializerHelper
    {
        /// <summary>
        /// Reads an object of type T from an XML file; a missing file or one that does not read gives
        /// null where the matching flag is set.
        /// </summary>
        internal static T Deserialize<T>(this string path, bool nullWhenMissing, bool nullWhenUnreadable) where T : class
        {
            if (nullWhenMissing && !File.Exists(path))
            {
                return null;
            }
            try
            {
                using (StreamReader reader = File.OpenText(path))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
                }
            }
            catch (Exception) when (nullWhenUnreadable)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes the value to an XML file.
        /// </summary>
        internal static void Serialize(this object value, string path) => value.SaveXml(path);
    }
}

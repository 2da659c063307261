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

        /// <summary>
        /// Reads a configuration item from its stored XML text, as the rules are read at startup.
        /// </summary>
        internal static T DeserializeConfiguration<T>(this string data) => data.FromXml<T>(true, false);

        // The first commit hides this value; it is not recovered.
        internal static string GetToolTipFormat() => "";
    }
}

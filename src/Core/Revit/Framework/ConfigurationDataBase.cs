using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace alleBex.Core.Revit.Framework
{
    /// <summary>
    /// A configuration kept per document as JSON text in a string field of an extensible storage
    /// entity on the project information, or per user in a JSON file when
    /// <see cref="IsUserSpecific"/> is set. Without stored text the defaults apply.
    /// </summary>
    [Serializable]
    public abstract class ConfigurationDataBase
    {
        /// <summary>
        /// The storage schema's id.
        /// </summary>
        internal abstract Guid RevitStorageSchemaGuid { get; }

        /// <summary>
        /// The name of the schema's field that holds the text.
        /// </summary>
        internal virtual string RevitFieldName => GetType().Name;

        /// <summary>
        /// The text of the default configuration.
        /// </summary>
        internal virtual string DefaultConfigurationData => SerializeToString();

        internal virtual string DefaultConfigurationFileName => null;

        /// <summary>
        /// Kept for the user across documents instead of in the document.
        /// </summary>
        internal virtual bool IsUserSpecific => false;

        internal virtual StorageSchema CreateStorageSchema() => null;

        /// <summary>
        /// The XML serializer of data kept as XML; null for data kept as JSON.
        /// </summary>
        internal virtual ConfigurationResult XmlSerializerCache() => null;

        internal virtual ConfigurationResult CreateDefaultResult() => null;

        internal virtual IDialogSettings CreateSchema() => null;

        internal virtual IDialogSettings CreateConfigurationStore() => null;

        internal virtual DataStorageSchema CreateDataStorage() => null;

        internal virtual List<BuiltInCategory> CreateInstance() => new List<BuiltInCategory>();

        internal virtual (string, string)[] GetScheduleFilters() => Array.Empty<(string, string)>();

        public string SerializeToString() => JsonConvert.SerializeObject(this, GetType(), Formatting.Indented, new JsonSerializerSettings { ContractResolver = StoredMembersResolver.Instance });

        /// <summary>
        /// Leaves out the members marked [XmlIgnore]: the data classes mark so the views over their stored members.
        /// </summary>
        private sealed class StoredMembersResolver : DefaultContractResolver
        {
            internal static readonly StoredMembersResolver Instance = new StoredMembersResolver();

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                property.Ignored |= member.IsDefined(typeof(XmlIgnoreAttribute), true);
                return property;
            }
        }
    }
}

/*
 * Per-project settings that are serialized with XmlSerializer and handed to the base class along
 * with a schema GUID, a field name, a cached serializer and default XML content. SaveToSingleton
 * registers this instance with DataStore, and LastUpdated converts to and from the serialized
 * LastUpdatedValue string.
 */
using alleBex.Core.ApiClient.Managers;
using alleBex.Core.Revit.Common;
using alleBex.Core.Revit.Framework;
using System;
using System.Xml.Serialization;

namespace alleBex.Core.Revit.ProductInfo
{
    [Serializable]
    public class ProjectConfigurationData : ConfigurationDataBase
    {
        public ProjectConfigurationData()
        {
            
        }

        internal override Guid RevitStorageSchemaGuid => new Guid("3BC01536-5794-431A-BEBD-67E1679CA26F");
        internal override string RevitFieldName => "alleBex_JobData";


        internal override ConfigurationResult XmlSerializerCache() => ProductXmlCache.ProjectDataSerializerCache;

        internal override string DefaultConfigurationData => DefaultConfiguration.XmlProjectDataContent;

        internal void SaveToSingleton()
        {
            // Both type arguments are this class, and the current instance is passed as the
            // configured value.
            DataStore.Configure<ProjectConfigurationData, ProjectConfigurationData>(DefaultConfiguration.XmlProjectDataSerializerCache, this);
        }

        public string ProjectId { get; set; }
        public string ProjectName { get; set; }

        public string LastUpdatedValue { get; set; }

        /// <summary>
        /// Excluded from XML so only LastUpdatedValue is written; the getter yields
        /// DateTime.MinValue when conversion fails, and the setter formats with a table-supplied
        /// format string.
        /// </summary>
        [XmlIgnore()]
        internal DateTime LastUpdated
        {
            get { return LastUpdatedValue.TryConvert(out DateTime parsed) ? parsed : DateTime.MinValue; }
            set { LastUpdatedValue = value.ToString(StringTable.GetString(94248)); }
        }

        /// <summary>
        /// The default comes from a constant table entry, where any nonzero value means enabled.
        /// </summary>
        public bool SyncMaterials { get; set; } = ConstantTable.GetInt32(20452) != 0;
        
        /// <summary>
        /// New instances start with an empty array rather than null.
        /// </summary>
        public string[] MaterialsProfileNames { get; set; } = Array.Empty<string>();

        public int MaterialsLastSentCount { get; set; }
        public int MaterialsLastSentCountPrevious { get; set; }

        /// <summary>
        /// Same nonzero-means-enabled default as SyncMaterials, from a different table entry.
        /// </summary>
        public bool SyncLocations { get; set; } = ConstantTable.GetInt32(20456) != 0;
    }
}

using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Sleeves
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SleevesConfigurationData : ConfigurationDataBase
    {
        /// <summary>
        /// Stored settings are found by this GUID and field name, so changing either leaves
        /// existing data unread.
        /// </summary>
        internal override Guid RevitStorageSchemaGuid => new Guid("c879cd99-6dc6-4208-99c1-62b623a1eb50");

        internal override string RevitFieldName => "SleevesConfigurationData";

        public SleevePlacementDefinition[] SleevePlacementDefinitions { get; set; } = Array.Empty<SleevePlacementDefinition>();

        public BoxOutPlacementDefinition[] BoxOutPlacementDefinitions { get; set; } = Array.Empty<BoxOutPlacementDefinition>();
    }
}

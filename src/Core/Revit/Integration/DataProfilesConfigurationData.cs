using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Integration
{
    /// <summary>
    /// The data profiles of the data profiles configuration dialog.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class DataProfilesConfigurationData : ConfigurationDataBase
    {
        internal override Guid RevitStorageSchemaGuid => new Guid("3b3b6a4d-62a0-4909-b0ce-2ef675ba49a2");

        internal override string RevitFieldName => "DataProfilesConfigurationData";

        public DataProfileDefinition[] Profiles { get; set; } = Array.Empty<DataProfileDefinition>();
    }
}

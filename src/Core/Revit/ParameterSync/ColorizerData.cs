using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.UI.Settings.ParameterSync;

namespace alleBex.Core.Revit.ParameterSync
{
    /// <summary>
    /// Provides configuration-storage/serialization for colorizer rules.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ColorizerData : ParameterSyncData
    {
        public ColorizerData() : base()
        {
        }

        /// <inheritdoc />
        internal override Guid RevitStorageSchemaGuid => new Guid("439ac26e-b511-4ea8-964b-4e8a9ede9ff5"); // don't localize

        /// <inheritdoc />
        internal override string RevitFieldName => "V2K5jmK1R5e3D-926LD8Pw"; // don't localize

        /// <inheritdoc />
        internal override DataStorageSchema CreateDataStorage() =>
            alleBexAC_ExtendedConfigurationManager.Colorizer;

        /// <inheritdoc />
        internal override string DefaultConfigurationData => new ColorizerData().SerializeToString();

        /// <summary>
        /// This marks the stored rules as colorizer rules.
        /// </summary>
        internal override ParameterSyncDataRule.RuleTypes ContainedRuleType => ParameterSyncDataRule.RuleTypes.Colorizer;
    }
}

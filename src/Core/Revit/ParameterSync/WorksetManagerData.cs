using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.UI.Settings.ParameterSync;

namespace alleBex.Core.Revit.ParameterSync
{
    /// <summary>
    /// Manages the storage of workset rules in the configuration system.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class WorksetManagerData : ParameterSyncData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WorksetManagerData"/> class.
        /// </summary>
        public WorksetManagerData() : base()
        {
        }

        /// <inheritdoc />
        internal override Guid RevitStorageSchemaGuid => new Guid("4af6ba53-37dc-4aa7-80a1-d31bf2f8e8e6"); // don't localize

        /// <inheritdoc />
        internal override string RevitFieldName => "CpiIVtP4Rm69_WX58RMNkQ"; // don't localize

        /// <inheritdoc />
        internal override DataStorageSchema CreateDataStorage() =>
            alleBexAC_ExtendedConfigurationManager.WorksetManager;

        /// <inheritdoc />
        internal override string DefaultConfigurationData => new WorksetManagerData().SerializeToString();

        /// <summary>
        /// This marks the stored rules as workset rules instead of the Generic type of the base
        /// class. The schema GUID and field name above are keys for data already saved in models,
        /// so changing them would leave that data unread.
        /// </summary>
        internal override ParameterSyncDataRule.RuleTypes ContainedRuleType => ParameterSyncDataRule.RuleTypes.Workset;
    }
}

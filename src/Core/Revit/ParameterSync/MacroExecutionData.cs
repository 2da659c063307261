using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.UI.Settings.ParameterSync;

namespace alleBex.Core.Revit.ParameterSync
{
    /// <summary>
    /// Provides configuration-storage/serialization for macro execution rules.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class MacroExecutionData : ParameterSyncData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MacroExecutionData"/> class.
        /// </summary>
        public MacroExecutionData() : base()
        {
        }

        /// <inheritdoc />
        internal override Guid RevitStorageSchemaGuid => new Guid("6d35e9a1-f3cd-4f54-8b5b-e21238ff9ac6"); // don't localize

        /// <inheritdoc />
        internal override string RevitFieldName => "am2P9mEtTkaEH9jwWp3h8Q"; // don't localize

        /// <inheritdoc />
        internal override DataStorageSchema CreateDataStorage() =>
            alleBexAC_ExtendedConfigurationManager.MacroExecution;

        /// <inheritdoc />
        internal override string DefaultConfigurationData => new MacroExecutionData().SerializeToString();

        /// <summary>
        /// This marks the stored rules as macro-execution rules instead of the ParameterSync type of the
        /// base class. The schema GUID and field name above are keys for data already saved in
        /// models, so changing them would leave that data unread.
        /// </summary>
        internal override ParameterSyncDataRule.RuleTypes ContainedRuleType => ParameterSyncDataRule.RuleTypes.Macro;
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.UI.Settings.ParameterSync;

namespace alleBex.Core.Revit.ParameterSync
{
    /// <summary>
    /// Provides configuration-storage/serialization for instances of <see cref="ParameterSyncDataRule"/> objects.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ParameterSyncData : ConfigurationDataBase, IBatchableConfigurationSource
    {
        /// <summary>
        /// Gets or sets a series of <see cref="ParameterSyncDataRule"/> objects.
        /// </summary>
        public virtual ParameterSyncDataRule[] Rules { get; set; } = Array.Empty<ParameterSyncDataRule>();

        /// <inheritdoc />
        internal override Guid RevitStorageSchemaGuid => new Guid("263acf76-bbfe-4b2b-89ad-2b00e446dde9"); // don't localize

        /// <inheritdoc />
        internal override string RevitFieldName => "tNzJ-R8YcU-Y3E-lowAB6A"; // don't localize

        /// <inheritdoc />
        internal override DataStorageSchema CreateDataStorage() =>
            alleBexAC_ExtendedConfigurationManager.ParameterSynchronization;

        /// <inheritdoc />
        internal override string DefaultConfigurationData => new ParameterSyncData().SerializeToString();
        /// <summary>
        /// ParameterSync is the default rule type; subclasses override it to tag their own rules. Rules
        /// starts as an empty array, so it is not null after construction. When batch items are
        /// set, each item is cast to ParameterSyncDataRule, and an item of any other type throws
        /// InvalidCastException.
        /// </summary>
        internal virtual ParameterSyncDataRule.RuleTypes ContainedRuleType => ParameterSyncDataRule.RuleTypes.ParameterSync;

        /// <inheritdoc/>
        public IEnumerable<IBatchableConfiguration> GetBatchableConfigurationItems() => this.Rules;

        /// <inheritdoc/>
        public void SetBatchableConfigurationItems(IEnumerable<IBatchableConfiguration> batchableConfigurationItems)
            => this.Rules = batchableConfigurationItems.Cast<ParameterSyncDataRule>().ToArray();

        /// <inheritdoc/>
        public IBatchableConfiguration DeserializeBatchableConfigurationItem(string data)
            => data.DeserializeConfiguration<ParameterSyncDataRule>();

        /// <inheritdoc/>
        public bool IsForBatchableConfigurationType(IBatchableConfiguration item)
            => item is ParameterSyncDataRule rule && rule.RuleType == this.ContainedRuleType;
    }
}

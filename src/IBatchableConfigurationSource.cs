/*
 * Declares a contract for a source of batchable configuration items: reading and replacing its
 * item set, testing whether an item matches its type, and rebuilding an item from string data.
 */
namespace alleBex
{
    internal interface IBatchableConfigurationSource
    {
        // Methods
        System.Collections.Generic.IEnumerable<alleBex.Core.Revit.Settings.IBatchableConfiguration> GetBatchableConfigurationItems();
        void SetBatchableConfigurationItems(System.Collections.Generic.IEnumerable<alleBex.Core.Revit.Settings.IBatchableConfiguration> batchableConfigurationItems);
        bool IsForBatchableConfigurationType(alleBex.Core.Revit.Settings.IBatchableConfiguration item);

        alleBex.Core.Revit.Settings.IBatchableConfiguration DeserializeBatchableConfigurationItem(string data);
    }
}
